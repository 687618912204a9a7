using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace torlaNex.Remoting
{
    /// <summary>
    /// Puts the RemoteManager's ticket into a header of every message that the endpoint sends,
    /// so that the server can tell who calls.
    /// </summary>
    public class AutenticationBehavior : IEndpointBehavior
    {
        public const string HeaderName = "AuthenticationTicket";

        public const string HeaderNamespace = "http://torlaNex.ServiceModel.AuthenticationV2";

        private readonly RemoteManager manager;

        public AutenticationBehavior(RemoteManager manager)
        {
            this.manager = manager;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.ClientMessageInspectors.Add(new TicketInspector(this.manager));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        private class TicketInspector : IClientMessageInspector
        {
            private readonly RemoteManager manager;

            public TicketInspector(RemoteManager manager)
            {
                this.manager = manager;
            }

            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                // The ticket is read on each call, so a ticket set later is sent too.
                request.Headers.Add(MessageHeader.CreateHeader(HeaderName, HeaderNamespace, this.manager.Ticket));
                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
            }
        }
    }
}
