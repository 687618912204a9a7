/*
 * Exposes the inbound and outbound settings groups as one configuration section, alongside the
 * shared storefront configuration members.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Configuration
{
    using Prinerio.Storefront.Connector.Settings;

    public interface IPmcConfigurationSection : IStorefrontConfiguration
    {
        IPmcInboundSettings PmcInboundSettings { get; }
        IPmcOutboundSettings PmcOutboundSettings { get; }
    }
}
