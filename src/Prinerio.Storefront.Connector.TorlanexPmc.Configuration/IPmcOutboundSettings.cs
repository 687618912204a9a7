/*
 * Read-only credentials, URL and environment name for the outbound connection, all plain strings.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Configuration
{
    public interface IPmcOutboundSettings
    {
        string Username { get; }
        string Password { get; }
        string Url { get; }
        string Environment { get; }
    }
}
