/*
 * Binds the attributes of the inbound configuration element to typed properties that satisfy
 * IPmcInboundSettings. Each constant names one attribute. The matching property carries a
 * ConfigurationProperty attribute with that name, which registers it with the configuration
 * system, and its getter reads the value back through the element's indexer under the same name.
 * Values are not cached in this class, so each read goes to the indexer. No checks or splitting
 * happen here beyond the type conversion the configuration system performs.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Configuration
{
    using Common.Settings;
    using System.Configuration;

    public class PmcInboundConfigurationElement : StorefrontCommonConfigurationElement, IPmcInboundSettings
    {
        /// <summary>
        /// These strings are the attribute names as written in the config file. Several differ from
        /// their property names, so a rename must keep these strings, not the property names, in
        /// step with existing files.
        /// </summary>
        private const string EnablePopFieldName = "enablePop";
        private const string EndpointFieldName = "endpoint";
        /// <summary>
        /// AuthorizationToken is read from an attribute called authorization, and ApiKey from the
        /// all-lowercase apikey.
        /// </summary>
        private const string AuthorizationTokenFieldName = "authorization";
        private const string ApiKeyFieldName = "apikey";
        private const string ChannelEntityTypeIdFieldName = "channelEntityTypeId";
        private const string ChannelNodeEntityTypeIdFieldName = "channelNodeEntityTypeId";
        private const string ProductEntityTypeIdFieldName = "productEntityTypeId";
        private const string ProductRecordIdFieldFieldName = "productRecordIdField";
        private const string ItemEntityTypeIdFieldName = "itemEntityTypeId";
        private const string ItemRecordIdFieldFieldName = "itemRecordIdField";
        private const string ResourceEntityTypeIdFieldName = "resourceEntityTypeId";
        /// <summary>
        /// Note the lowercase n in Filename, unlike the ResourceFileNameField property; XML
        /// attribute names are case-sensitive, so config files must use this exact spelling.
        /// </summary>
        private const string ResourceFileNameFieldFieldName = "resourceFilenameField";
        private const string ResourceImageConfigurationFieldName = "resourceImageConfiguration";
        private const string ResourceImageExtensionsFieldName = "resourceImageExtensions";
        private const string ResourceAssetTypeFieldFieldName = "resourceAssetTypeField";
        private const string ProductRelationLinkTypeIdsFieldName = "productRelationLinkTypeIds";
        private const string ProductKitEntityTypeIdFieldName = "productKitEntityTypeId";
        private const string ProductKitLinkTypeIdsFieldName = "productKitLinkTypeIds";
        private const string ProductKitLinkEntityTypeIdFieldName = "productKitLinkEntityTypeId";
        private const string ProductKitGroupEntityTypeIdFieldName = "productKitGroupEntityTypeId";
        private const string ProductKitUniqueIdEntityTypeIdFieldName = "productKitUniqueIdEntityTypeId";
        private const string HttpClientBatchSizeFieldName = "httpClientBatchSize";
        /// <summary>
        /// The attribute name carries an Ms suffix that the HttpClientTimeout property drops.
        /// </summary>
        private const string HttpClientTimeoutFieldName = "httpClientTimeoutMs";

        /// <summary>
        /// The explicit string cast throws InvalidCastException if the stored value is of another
        /// type, whereas the outbound element's as casts yield null in that case.
        /// </summary>
        [ConfigurationProperty(ProductKitUniqueIdEntityTypeIdFieldName)]
        public string ProductKitUniqueIdEntityTypeId => (string)base[ProductKitUniqueIdEntityTypeIdFieldName];

        [ConfigurationProperty(ProductKitGroupEntityTypeIdFieldName)]
        public string ProductKitGroupEntityTypeId => (string)base[ProductKitGroupEntityTypeIdFieldName];

        /// <summary>
        /// The configuration system converts the attribute text to the property's declared bool
        /// type before this unboxing cast; for example, enablePop="true" yields true.
        /// </summary>
        [ConfigurationProperty(EnablePopFieldName)]
        public bool EnablePop => (bool)base[EnablePopFieldName];

        [ConfigurationProperty(EndpointFieldName)]
        public string Endpoint => (string)base[EndpointFieldName];

        [ConfigurationProperty(ApiKeyFieldName)]
        public string ApiKey => (string)base[ApiKeyFieldName];

        [ConfigurationProperty(AuthorizationTokenFieldName)]
        public string AuthorizationToken => (string)base[AuthorizationTokenFieldName];

        [ConfigurationProperty(ChannelEntityTypeIdFieldName)]
        public string ChannelEntityTypeId => (string)base[ChannelEntityTypeIdFieldName];

        [ConfigurationProperty(ChannelNodeEntityTypeIdFieldName)]
        public string ChannelNodeEntityTypeId => (string)base[ChannelNodeEntityTypeIdFieldName];

        [ConfigurationProperty(ProductEntityTypeIdFieldName)]
        public string ProductEntityTypeId => (string)base[ProductEntityTypeIdFieldName];

        [ConfigurationProperty(ProductRecordIdFieldFieldName)]
        public string ProductRecordIdField => (string)base[ProductRecordIdFieldFieldName];

        [ConfigurationProperty(ItemEntityTypeIdFieldName)]
        public string ItemEntityTypeId => (string)base[ItemEntityTypeIdFieldName];

        [ConfigurationProperty(ItemRecordIdFieldFieldName)]
        public string ItemRecordIdField => (string)base[ItemRecordIdFieldFieldName];

        [ConfigurationProperty(ResourceEntityTypeIdFieldName)]
        public string ResourceEntityTypeId => (string)base[ResourceEntityTypeIdFieldName];

        [ConfigurationProperty(ResourceFileNameFieldFieldName)]
        public string ResourceFileNameField => (string)base[ResourceFileNameFieldFieldName];

        [ConfigurationProperty(ResourceImageConfigurationFieldName)]
        public string ResourceImageConfiguration => (string)base[ResourceImageConfigurationFieldName];

        [ConfigurationProperty(ResourceImageExtensionsFieldName)]
        public string ResourceImageExtensions => (string)base[ResourceImageExtensionsFieldName];

        [ConfigurationProperty(ResourceAssetTypeFieldFieldName)]
        public string ResourceAssetTypeField => (string)base[ResourceAssetTypeFieldFieldName];

        /// <summary>
        /// Returned as one raw string despite the plural name; splitting it into separate link type
        /// identifiers is left to callers.
        /// </summary>
        [ConfigurationProperty(ProductRelationLinkTypeIdsFieldName)]
        public string ProductRelationLinkTypeIds => (string)base[ProductRelationLinkTypeIdsFieldName];

        [ConfigurationProperty(ProductKitEntityTypeIdFieldName)]
        public string ProductKitEntityTypeId => (string)base[ProductKitEntityTypeIdFieldName];

        /// <summary>
        /// Same raw-string handling as ProductRelationLinkTypeIds.
        /// </summary>
        [ConfigurationProperty(ProductKitLinkTypeIdsFieldName)]
        public string ProductKitLinkTypeIds => (string)base[ProductKitLinkTypeIdsFieldName];

        [ConfigurationProperty(ProductKitLinkEntityTypeIdFieldName)]
        public string ProductKitLinkEntityTypeId => (string)base[ProductKitLinkEntityTypeIdFieldName];

        /// <summary>
        /// As with EnablePop, the attribute text is converted to the declared int type, so this
        /// cast unboxes an int.
        /// </summary>
        [ConfigurationProperty(HttpClientBatchSizeFieldName)]
        public int HttpClientBatchSize => (int)base[HttpClientBatchSizeFieldName];

        /// <summary>
        /// Read from httpClientTimeoutMs, so httpClientTimeoutMs="30000" gives 30000, which by that
        /// attribute name is 30 seconds.
        /// </summary>
        [ConfigurationProperty(HttpClientTimeoutFieldName)]
        public int HttpClientTimeout => (int)base[HttpClientTimeoutFieldName];
    }
}
