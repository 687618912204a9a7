// Stand-in for the PIM server: serves the remoting library's SOAP endpoints from the model.
namespace PimServer
{
    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;
    using System.Xml.Linq;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Hosting;
    using Microsoft.AspNetCore.Http;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Hosting;
    using Microsoft.Extensions.Logging;
    using SoapCore;
    using torlaNex.Remoting;
    using torlaNex.Remoting.Extension.Interface;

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
            this.app.MapPost("/inbound/{extensionId}", this.Inbound);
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

        public ExtensionHost Extensions { get; private set; }

        /// <summary>
        /// Starts the server, then loads the model's extensions, whose managers sign in to it.
        /// </summary>
        public static PimServer Start(string url, string modelPath)
        {
            var server = new PimServer(url, PimModel.Load(modelPath));
            server.app.StartAsync().GetAwaiter().GetResult();
            server.Extensions = new ExtensionHost(server.Model, url);
            return server;
        }

        /// <summary>
        /// Called when fields of an entity were saved over SOAP.
        /// </summary>
        public void EntityUpdated(int entityId, string fieldTypeIds) => this.Extensions?.EntityUpdated(entityId, fieldTypeIds);

        /// <summary>
        /// The inbound data endpoint: Basic auth "apikey:&lt;key&gt;" of a user; the body goes to the
        /// extension's Add, and its answer is the response.
        /// </summary>
        private async Task<IResult> Inbound(HttpContext context, string extensionId)
        {
            var authorization = context.Request.Headers.Authorization.ToString();
            var credentials = authorization.StartsWith("Basic ") ? Encoding.ASCII.GetString(Convert.FromBase64String(authorization.Substring(6))) : string.Empty;
            if (!credentials.StartsWith("apikey:") || !this.Model.Users.Any(u => u.ApiKey != null && "apikey:" + u.ApiKey == credentials))
            {
                return Results.Unauthorized();
            }

            if (!this.Extensions.Extensions.TryGetValue(extensionId, out var extension) || !(extension is IInboundDataExtension inbound))
            {
                return Results.NotFound();
            }

            var body = await new StreamReader(context.Request.Body).ReadToEndAsync();
            return Results.Text(await Task.Run(() => inbound.Add(body)), "application/json");
        }

        public void WaitForShutdown() => this.app.WaitForShutdown();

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
