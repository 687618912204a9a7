/*
 * Describes the read-only inbound settings: an endpoint with its API key and authorization token,
 * entity type identifiers, record and resource field names, link type lists and HTTP client
 * limits. Every member is a getter only, so consumers can read these values but not change them.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Configuration
{
    using Prinerio.Storefront.Connector.Common.Settings;

    public interface IPmcInboundSettings
    {
        string ProductKitUniqueIdEntityTypeId { get; }

        string ProductKitGroupEntityTypeId { get; }

        bool EnablePop { get; }

        string Endpoint { get; }

        string ApiKey { get; }

        string AuthorizationToken { get; }

        string ChannelEntityTypeId { get; }

        string ChannelNodeEntityTypeId { get; }

        string ProductEntityTypeId { get; }

        string ProductRecordIdField { get; }

        string ItemEntityTypeId { get; }

        string ItemRecordIdField { get; }

        string ResourceEntityTypeId { get; }

        string ResourceFileNameField { get; }

        string ResourceImageConfiguration { get; }

        string ResourceImageExtensions { get; }

        string ResourceAssetTypeField { get; }

        /// <summary>
        /// A single string despite the plural name; any splitting into separate identifiers is left
        /// to the reader of this value.
        /// </summary>
        string ProductRelationLinkTypeIds { get; }

        string ProductKitEntityTypeId { get; }

        string ProductKitLinkTypeIds { get; }

        string ProductKitLinkEntityTypeId { get; }

        int HttpClientBatchSize { get; }

        /// <summary>
        /// The implementing element reads this from an attribute named httpClientTimeoutMs.
        /// </summary>
        int HttpClientTimeout { get; }
    }
}
