/*
 * Checks the ways RemoteManager.CreateInstance signs in (user and password, with an environment,
 * API key and ticket) and that wrong credentials, a missing ticket or a forged ticket are refused.
 * One PimFixture server is shared by the class.
 */
using System.Security.Authentication;
using torlaNex.Remoting;
using torlaNex.Remoting.Exceptions;
using torlaNex.Remoting.Objects;
using Xunit;

namespace BackEnd.Tests.Pim
{
    public class RemoteManagerTests : IClassFixture<PimFixture>
    {
        private readonly PimFixture pim;

        public RemoteManagerTests(PimFixture pim)
        {
            this.pim = pim;
        }

        [Fact]
        public void Signs_in_with_password_environment_api_key_and_ticket()
        {
            var byPassword = RemoteManager.CreateInstance(this.pim.Url, "admin", "admin");
            var byEnvironment = RemoteManager.CreateInstance(this.pim.Url, "admin", "admin", "prod");
            var byKey = RemoteManager.CreateInstance(this.pim.Url, "storefront-key");
            // The ticket issued to the API-key session is enough to open another session.
            var byTicket = RemoteManager.CreateInstance(this.pim.Url, byKey.Ticket);

            foreach (var manager in new[] { byPassword, byEnvironment, byKey, byTicket })
            {
                // A shallow load is enough to read the entity type, which proves each session can
                // call the data service.
                Assert.Equal("Product", manager.DataService.GetEntity(100, LoadLevel.Shallow).EntityType.Id);
            }

            // The status text starts with the number of entities in the loaded model, nineteen.
            Assert.StartsWith("PIM stand-in running: 19 entities", byKey.ServerStatus(this.pim.Url));
        }

        [Fact]
        public void Wrong_credentials_give_no_instance_and_calls_without_a_ticket_are_refused()
        {
            Assert.Throws<AuthenticationException>(() => RemoteManager.CreateInstance(this.pim.Url, "admin", "wrong"));
            Assert.Throws<AuthenticationException>(() => RemoteManager.CreateInstance(this.pim.Url, "admin", "admin", "staging"));
            Assert.Throws<AuthenticationException>(() => RemoteManager.CreateInstance(this.pim.Url, "other-key"));

            // A manager created from the URL alone has no ticket; the refusal only comes with its
            // first service call, as a SecurityException.
            var unsigned = RemoteManager.CreateInstance(this.pim.Url);
            Assert.Throws<SecurityException>(() => unsigned.DataService.GetEntity(100, LoadLevel.Shallow));
            // A ticket whose id the server never issued is refused just like a missing one.
            unsigned.Ticket = new torlaNex.Remoting.Security.AuthenticationTicket { Id = "forged" };
            Assert.Throws<SecurityException>(() => unsigned.ChannelService.EntityExistsInChannel(1, 100));
        }
    }
}
