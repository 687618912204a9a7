/*
 * WCF service contract for obtaining authentication tickets from an identity or an API key,
 * checking a ticket's stack, listing environments for an email and reading server status. The
 * older ticket operations stay exposed beside _v2 twins with identical parameters; Obsolete only
 * warns compiling callers, and only the _v2 forms declare IncorrectStackFault.
 */
using System.Collections.Generic;
using System.ServiceModel;
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Security;

namespace torlaNex.Remoting.Contract.v2
{
    [ServiceContract(Namespace = "http://torlaNex.ServiceModel.AuthenticationV2")]
    public interface IUnAuthenticatedServiceV2
    {
        [OperationContract]
        [System.Obsolete("This method should not be used, use GetAuthenticationTicket_v2 instead")]
        AuthenticationTicket GetAuthenticationTicket(Identity identity);

        [OperationContract]
        [System.Obsolete("This method should not be used, use GetAuthenticationTicketUsingApiKey_v2 instead")]
        AuthenticationTicket GetAuthenticationTicketUsingApiKey(string apiKey);

        [OperationContract]
        [FaultContract(typeof (IncorrectStackFault))]
        AuthenticationTicket GetAuthenticationTicket_v2(Identity identity);

        [OperationContract]
        [FaultContract(typeof (IncorrectStackFault))]
        AuthenticationTicket GetAuthenticationTicketUsingApiKey_v2(string apiKey);

        /// <summary>
        /// Not one-way by default, so callers wait for a reply and can receive the
        /// IncorrectStackFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (IncorrectStackFault))]
        void ValidateStackForTicket(AuthenticationTicket ticket);

        [OperationContract]
        Dictionary<string, string> GetEnvironmentsForEmail(string email);

        [OperationContract]
        string ServerStatus();
    }
}
