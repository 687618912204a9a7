/*
 * Serves a fixed list of DataTransferEntity over HttpListener on loopback. Each POST body is read
 * as key=value pairs, the first max entries are answered as JSON, and they are removed when peek
 * is "false". Every body and Authorization header is recorded for the tests. One background thread
 * handles requests one at a time until Dispose closes the listener. FreePort also gives PimFixture
 * its port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json;
using Prinerio.Storefront.Connector.TorlanexPmc.Export.Messaging;

namespace BackEnd.Tests.Storefront
{
    /// <summary>
    /// A loopback endpoint that answers the PMC peek and pop calls from a change set it holds,
    /// recording each request.
    /// </summary>
    public sealed class ChangeSetServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// A copy of the change set, so popping never touches the caller's sequence; the serve
        /// thread locks it while it reads and removes.
        /// </summary>
        private readonly List<DataTransferEntity> queue;

        public ChangeSetServer(IEnumerable<DataTransferEntity> changeSet)
        {
            this.queue = changeSet.ToList();
            // HttpListener prefixes must end with a slash, so the URL ends in "inbound/".
            this.Url = $"http://127.0.0.1:{FreePort()}/inbound/";
            this.listener.Prefixes.Add(this.Url);
            this.listener.Start();
            // A background thread doesn't keep the test process alive if Dispose is never called.
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        public List<(string Body, string Authorization)> Requests { get; } = new List<(string, string)>();

        /// <summary>
        /// Binds port 0 so the OS picks a free loopback port, reads which one it chose and releases
        /// it for the caller.
        /// </summary>
        public static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        public void Dispose() => this.listener.Close();

        private void Serve()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // GetContext throws once Dispose has closed the listener; returning then ends
                    // the serve thread.
                    context = this.listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                // The body is split on & and = as plain text, with no URL decoding, so values are
                // compared exactly as sent.
                var query = body.Split('&').Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]);
                List<DataTransferEntity> answer;
                lock (this.queue)
                {
                    this.Requests.Add((body, context.Request.Headers["Authorization"]));
                    // Example: with six entries and max=2 the answer holds the first two; with
                    // fewer left it holds only those.
                    answer = this.queue.Take(int.Parse(query["max"])).ToList();
                    if (query["peek"] == "false")
                    {
                        // Removes exactly as many as were answered, so a short last batch empties
                        // the queue.
                        this.queue.RemoveRange(0, answer.Count);
                    }
                }

                // Disposing the writer closes the output stream, which finishes the response.
                using (var writer = new StreamWriter(context.Response.OutputStream))
                {
                    writer.Write(JsonConvert.SerializeObject(answer));
                }
            }
        }
    }
}
