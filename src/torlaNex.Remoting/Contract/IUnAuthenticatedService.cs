using torlaNex.Remoting.Security;
using System.ServiceModel;
using System.Collections.Generic;

namespace torlaNex.Remoting.Contract
{
    /// <summary>
    /// Service that holds the access point for un-authenticated methods
    /// </summary>
	[ServiceContract(
        Namespace="http://torlaNex.ServiceModel.Authentication"
        )]
	public interface IUnAuthenticatedService
	{
        /// <summary>
        /// Retrieves an authentication ticket given a valid identity
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <returns>Authentication ticket</returns>
        [OperationContract]
        [System.Obsolete("This method should not be used, use GetAuthenticationTicket_v2 instead")]
        AuthenticationTicket GetAuthenticationTicket(Identity identity);
        /// <summary>
        /// Retrieves an authentication ticket given a valid api key
        /// </summary>
        /// <param name="apiKey">Api key</param>
        /// <returns>Authentication ticket</returns>
        [OperationContract]
        [System.Obsolete("This method should not be used, use GetAuthenticationTicketUsingApiKey_v2 instead")]
        AuthenticationTicket GetAuthenticationTicketUsingApiKey(string apiKey);

        /// <summary>
        /// Retrieves an authentication ticket given a valid identity
        /// </summary>
        /// <param name="identity">Identity</param>
        /// <returns>Authentication ticket</returns>
        [OperationContract]
        [FaultContract(typeof(Faults.IncorrectStackFault))]
        AuthenticationTicket GetAuthenticationTicket_v2(Identity identity);
        /// <summary>
        /// Retrieves an authentication ticket given a valid api key
        /// </summary>
        /// <param name="apiKey">Api key</param>
        /// <returns>Authentication ticket</returns>
        [OperationContract]
        [FaultContract(typeof(Faults.IncorrectStackFault))]
        AuthenticationTicket GetAuthenticationTicketUsingApiKey_v2(string apiKey);
        /// <summary>
        /// Checks if the ticket is valid AND lies on the right stack
        /// </summary>
        /// <param name="ticket">ticket</param>
        [OperationContract]
        [FaultContract(typeof(Faults.IncorrectStackFault))]
        void ValidateStackForTicket(AuthenticationTicket ticket);

        /// <summary>
        /// Return all available environments for a specific email
        /// </summary>
        /// <param name="email">The email adress</param>
        [OperationContract]
        Dictionary<string, string> GetEnvironmentsForEmail(string email);

        /// <summary>
        /// Check if the server is running
        /// </summary>
        [OperationContract]
        string ServerStatus();
    }
}
