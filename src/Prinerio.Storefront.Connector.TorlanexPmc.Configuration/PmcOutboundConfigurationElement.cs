/*
 * Binds the outbound element's username, password, url and environment attributes to the string
 * properties of IPmcOutboundSettings, reading each through the element's indexer on every access.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Configuration
{
    using Common.Settings;
    using System.Configuration;

    public class PmcOutboundConfigurationElement : StorefrontCommonConfigurationElement, IPmcOutboundSettings
    {
        private const string UsernameFieldName = "username";
        private const string PasswordFieldName = "password";
        private const string UrlFieldName = "url";
        private const string EnvironmentFieldName = "environment";

        /// <summary>
        /// The as cast returns null instead of throwing when the stored value is not a string,
        /// unlike the explicit casts in the inbound element.
        /// </summary>
        [ConfigurationProperty(UsernameFieldName)]
        public string Username => base[UsernameFieldName] as string;

        [ConfigurationProperty(PasswordFieldName)]
        public string Password => base[PasswordFieldName] as string;

        [ConfigurationProperty(UrlFieldName)]
        public string Url => base[UrlFieldName] as string;

        [ConfigurationProperty(EnvironmentFieldName)]
        public string Environment => base[EnvironmentFieldName] as string;
    }
}
