/*
 * Reads the section named storefront.pmc through the base manager and hands out its inbound and
 * outbound settings. Each getter caches what it gets on first request, so later calls return the
 * same object without touching Section again.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Configuration
{
    using Settings;
    using System.Configuration;

    public class PmcConfigurationManager : StorefrontConfigurationManager<IPmcConfigurationSection>
    {
        protected override string SectionName => "storefront.pmc";

        private IPmcInboundSettings _pmcInboundSettings;
        private IPmcOutboundSettings _pmcOutboundSettings;

        public PmcConfigurationManager(System.Configuration.Configuration configuration) : base(configuration) { }

        public IPmcInboundSettings GetPmcInboundSettings()
        {
            // A null result is not kept, so if Section returns no inbound settings the lookup
            // repeats on every call.
            return _pmcInboundSettings ?? (_pmcInboundSettings = Section.PmcInboundSettings);
        }

        public IPmcOutboundSettings GetPmcOutboundSettings()
        {
            return _pmcOutboundSettings ?? (_pmcOutboundSettings = Section.PmcOutboundSettings);
        }
    }
}
