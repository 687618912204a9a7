// Stand-in for the PIM server: serves the remoting library's SOAP endpoints from the model.
namespace PimServer
{
    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Linq;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;
    using System.Xml.Linq;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Hosting;
    using Microsoft.AspNetCore.Http;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging;
    using SoapCore;
    using torlaNex.Remoting;

    public class PimServer : IDisposable
    {
        private readonly WebApplication app;

        private PimServer(string url, PimModel model)
        {
            this.Model = model;
            model.Url = url.TrimEnd('/') + "/";
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);
            builder.Services.AddSoapCore();
            builder.Services.AddHttpContextAccessor();
            builder.Services.AddSingleton(PimServices.UnAuthenticated(this));
            builder.Services.AddSingleton(PimServices.Data(this));
            builder.Services.AddSingleton(PimServices.Channel(this));
            builder.Services.AddSingleton(PimServices.ModelService(this));
            builder.Services.AddSingleton(PimServices.Utility(this));
            builder.Services.AddSingleton(PimServices.User(this));
            builder.Services.AddSingleton(PimServices.Print(this));
            this.app = builder.Build();
            this.HttpContext = this.app.Services.GetRequiredService<IHttpContextAccessor>();
            this.app.Use(this.ReadTicket);
            var soap = (IApplicationBuilder)this.app;
            var encoder = new SoapEncoderOptions { MessageVersion = MessageVersion.Soap12WSAddressing10 };
            soap.UseSoapEndpoint<torlaNex.Remoting.Contract.v2.IUnAuthenticatedServiceV2>("/UnAuthenticatedServiceV2/", encoder, SoapSerializer.DataContractSerializer);
            soap.UseSoapEndpoint<torlaNex.Remoting.Contract.v2.IDataServiceV2>("/DataServiceV2/", encoder, SoapSerializer.DataContractSerializer);
            soap.UseSoapEndpoint<torlaNex.Remoting.Contract.v2.IChannelServiceV2>("/ChannelServiceV2/", encoder, SoapSerializer.DataContractSerializer);
            soap.UseSoapEndpoint<torlaNex.Remoting.Contract.v2.IModelServiceV2>("/ModelServiceV2/", encoder, SoapSerializer.DataContractSerializer);
            soap.UseSoapEndpoint<torlaNex.Remoting.Contract.v2.IUtilityServiceV2>("/UtilityServiceV2/", encoder, SoapSerializer.DataContractSerializer);
            soap.UseSoapEndpoint<torlaNex.Remoting.Contract.v2.IUserServiceV2>("/UserServiceV2/", encoder, SoapSerializer.DataContractSerializer);
            soap.UseSoapEndpoint<torlaNex.Remoting.Contract.v2.IPrintServiceV2>("/PrintServiceV2/", encoder, SoapSerializer.DataContractSerializer);
        }

        public PimModel Model { get; }

        /// <summary>
        /// The tickets that this server issued, with their users.
        /// </summary>
        public ConcurrentDictionary<string, ModelUser> Tickets { get; } = new ConcurrentDictionary<string, ModelUser>();

        public IHttpContextAccessor HttpContext { get; }

        public static PimServer Start(string url, string modelPath)
        {
            var server = new PimServer(url, PimModel.Load(modelPath));
            server.app.StartAsync().GetAwaiter().GetResult();
            return server;
        }

        /// <summary>
        /// Called when fields of an entity were saved over SOAP.
        /// </summary>
        public virtual void EntityUpdated(int entityId, string fieldTypeIds)
        {
        }

        public void Dispose()
        {
            this.app.StopAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Keeps the ticket id of the AuthenticationTicket header, which AutenticationBehavior puts
        /// on every message, for the services to check.
        /// </summary>
        private async Task ReadTicket(HttpContext context, Func<Task> next)
        {
            if (context.Request.Method == "POST" && context.Request.Path.Value.EndsWith("ServiceV2/"))
            {
                context.Request.EnableBuffering();
                var body = await new StreamReader(context.Request.Body).ReadToEndAsync();
                context.Request.Body.Position = 0;
                var header = XDocument.Parse(body).Descendants(XName.Get(AutenticationBehavior.HeaderName, AutenticationBehavior.HeaderNamespace)).FirstOrDefault();
                context.Items[ServiceDispatch.TicketItem] = header?.Elements().FirstOrDefault(e => e.Name.LocalName == "Id")?.Value;
            }

            await next();
        }
    }
}
