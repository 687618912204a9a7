/*
 * Maps the inbound and outbound child elements of the configuration section onto the settings
 * interfaces. Each settings getter reads its child element through the attributed property on
 * first use and keeps it in a field. After that the element is not fetched from the indexer again,
 * unless it came back null.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Configuration
{
    using Settings;
    using System.Configuration;

    public class PmcConfigurationSection : StorefrontConfigurationSection, IPmcConfigurationSection
    {
        private const string PmcInboundFieldName = "inbound";
        private const string PmcOutboundFieldName = "outbound";

        private IPmcInboundSettings _pmcInboundSettings;
        private IPmcOutboundSettings _pmcOutboundSettings;

        /// <summary>
        /// The as cast yields null rather than throwing when the stored element is not a
        /// PmcInboundConfigurationElement.
        /// </summary>
        [ConfigurationProperty(PmcInboundFieldName)]
        protected PmcInboundConfigurationElement PmcInboundConfigurationElement => base[PmcInboundFieldName] as PmcInboundConfigurationElement;

        [ConfigurationProperty(PmcOutboundFieldName)]
        protected PmcOutboundConfigurationElement PmcOutboundConfigurationElement => base[PmcOutboundFieldName] as PmcOutboundConfigurationElement;

        public IPmcInboundSettings PmcInboundSettings
        {
            get
            {
                // Only a non-null element short-circuits here; a null one is fetched again on the
                // next read.
                if (_pmcInboundSettings != null)
                {
                    return _pmcInboundSettings;
                }

                _pmcInboundSettings = this.PmcInboundConfigurationElement;
                return _pmcInboundSettings;
            }
        }

        public IPmcOutboundSettings PmcOutboundSettings
        {
            get
            {

                if (_pmcOutboundSettings != null)
                {
                    return _pmcOutboundSettings;
                }

                _pmcOutboundSettings = this.PmcOutboundConfigurationElement;
                return _pmcOutboundSettings;
            }
        }
    }
}
