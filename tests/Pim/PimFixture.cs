using System;
using System.IO;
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

        public void Dispose() => this.Server.Dispose();
    }
}
