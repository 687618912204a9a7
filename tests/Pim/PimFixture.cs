using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json.Linq;
using BackEnd.Tests.Storefront;
using torlaNex.Remoting;

namespace BackEnd.Tests.Pim
{
    /// <summary>
    /// The PIM stand-in started in-process on a loopback port with the sample model.
    /// </summary>
    public sealed class PimFixture : IDisposable
    {
        public PimFixture()
        {
            this.Url = $"http://127.0.0.1:{ChangeSetServer.FreePort()}/";
            this.Server = PimServer.PimServer.Start(this.Url, Path.Combine(AppContext.BaseDirectory, "model.json"));
        }

        public string Url { get; }

        public PimServer.PimServer Server { get; }

        public RemoteManager SignIn() => RemoteManager.CreateInstance(this.Url, "storefront-key");

        public string Command(string line) => this.Server.Extensions.Command(line);

        /// <summary>
        /// The rows that ChannelListener queued for a channel and still hold data, by transfer key.
        /// </summary>
        public Dictionary<string, JObject> Queued(int channelId = 1)
        {
            lock (this.Server.Model)
            {
                return this.Server.Model.ConnectorStates.Where(s => s.ConnectorId == "ChannelListener_" + channelId && s.Data != null)
                    .Select(s => JObject.Parse(s.Data)).ToDictionary(e => (string)e["TransferKey"]);
            }
        }

        /// <summary>
        /// Posts to the inbound data endpoint of InboundDataExtension.
        /// </summary>
        public (int Status, string Body) Inbound(string body, string apiKey = "storefront-key")
        {
            using var client = new HttpClient();
            var request = new HttpRequestMessage(HttpMethod.Post, this.Url + "inbound/InboundDataExtension") { Content = new StringContent(body) };
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.ASCII.GetBytes("apikey:" + apiKey)));
            var response = client.Send(request);
            return ((int)response.StatusCode, response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Publishes channel 1 and pops what it queued, so that later rows come from later events.
        /// </summary>
        public void PublishAndPop()
        {
            this.Command("publish 1");
            this.Inbound("peek=false&storeid=store1");
        }

        public void Dispose() => this.Server.Dispose();
    }
}
