/*
 * Wraps the proxy for the server's unauthenticated endpoint, which RemoteManager uses before any
 * ticket exists: for logins, stack checks, the environment lookup and the status query. Each
 * public method forwards one call to the proxy and returns its result unchanged, and RemoteManager
 * builds a new wrapper for each request.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using torlaNex.Remoting.Security;

namespace torlaNex.Remoting
{
    using System.Security.Authentication;
    using Proxy;

    internal class UnAuthenticatedService
    {
        internal UnAuthenticatedService(Binding binding, EndpointAddress remoteAddress)
        {
            Proxy = new UnAuthenticatedServiceProxy(binding, remoteAddress);
        }

        internal UnAuthenticatedServiceProxy Proxy { get; set; }

        public AuthenticationTicket GetAuthenticationTicket(Identity identity)
        {
            // Password and signature logins both arrive here; only the Identity built by the
            // caller differs.
            return Proxy.GetAuthenticationTicket_v2(identity);
        }

        public AuthenticationTicket GetAuthenticationTicketUsingApiKey(string apiKey)
        {
            return Proxy.GetAuthenticationTicketUsingApiKey_v2(apiKey);
        }

        public void ValidateStackForTicket(AuthenticationTicket ticket)
        {
            Proxy.ValidateStackForTicket(ticket);
        }

        public Dictionary<string, string> GetEnvironmentsForEmail(string email)
        {
            return Proxy.GetEnvironmentsForEmail(email);
        }

        public string ServerStatus()
        {
            return Proxy.ServerStatus();
        }
    }
}
