/*
 * Client-side WCF proxy for the unauthenticated service contract, used to fetch authentication
 * tickets, check a ticket, list environments for an email and read server status. Each method
 * forwards its arguments to the ClientBase channel unchanged. No exception is caught here, so SOAP
 * faults and transport errors reach the caller exactly as the channel throws them.
 */
using torlaNex.Remoting.Contract.v2;
using torlaNex.Remoting.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Collections.Generic;

namespace torlaNex.Remoting.Proxy
{
	internal class UnAuthenticatedServiceProxy : ClientBase<IUnAuthenticatedServiceV2>, IUnAuthenticatedServiceV2
	{

		internal UnAuthenticatedServiceProxy(Binding binding, EndpointAddress remoteAddress)
			: base(binding, remoteAddress)
		{
		}

		public AuthenticationTicket GetAuthenticationTicket_v2(Identity identity)
		{
			return Channel.GetAuthenticationTicket_v2(identity);
		}

		public AuthenticationTicket GetAuthenticationTicketUsingApiKey_v2(string apiKey)
		{
			return Channel.GetAuthenticationTicketUsingApiKey_v2(apiKey);
		}

		/// <summary>
		/// Obsolete makes callers compiling against this member get a warning; the call still
		/// forwards to the unversioned service operation, not the _v2 one.
		/// </summary>
		[System.Obsolete]
		public AuthenticationTicket GetAuthenticationTicket(Identity identity)
		{
			return Channel.GetAuthenticationTicket(identity);
		}

		[System.Obsolete]
		public AuthenticationTicket GetAuthenticationTicketUsingApiKey(string apiKey)
		{
			return Channel.GetAuthenticationTicketUsingApiKey(apiKey);
		}

		public void ValidateStackForTicket(AuthenticationTicket ticket)
		{
			Channel.ValidateStackForTicket(ticket);
		}

		public Dictionary<string, string> GetEnvironmentsForEmail(string email)
		{
			return Channel.GetEnvironmentsForEmail(email);
		}

		public string ServerStatus()
		{
			return Channel.ServerStatus();
		}
	}
}
