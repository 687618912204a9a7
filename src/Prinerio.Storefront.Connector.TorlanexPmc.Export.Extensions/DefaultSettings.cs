/*
 * Groups the setting names used for lookups with their fallback values, plus fixed entity type ids
 * for channels and channel nodes, so every reader spells each key and default the same way.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions
{
	public static class DefaultSettings
	{
		public const string ChannelIdSettingName = "ChannelId";
		public const string LogLevelSettingName = "LogLevel";
		public const string IgnoreFieldInExportSettingName = "IgnoreFieldInExport";
		/// <summary>
		/// This name has no default constant in this class.
		/// </summary>
		public const string TouchFieldsSettingName = "CommaSeparatedTouchFields";
		public const string ChannelListenerIdSettingName = "ChannelListenerId";
		public const string ChannelStoreIdFieldTypeIdSettingName = "ChannelStoreIdFieldTypeId";

		/// <summary>
		/// Fallback for ChannelId.
		/// </summary>
		public const string DefaultChannelIdSetting = "*";
		public const string DefaultLogLevelSetting = "Warning";
		public const string DefaultChannelListenerIdSetting = "ChannelListener";
		public const string DefaultChannelStoreIdFieldTypeIdSetting = "ChannelStoreId";

		public const string ProductEntityTypeIdSettingName = "ProductEntityTypeId";
		public const string ItemEntityTypeIdSettingName = "ItemEntityTypeIds";
		public const string ResourceEntityTypeIdSettingName = "ResourceEntityTypeId";

		public const string DefaultProductEntityTypeIdSetting = "Product";
		public const string DefaultItemEntityTypeIdSetting = "Item";
		public const string DefaultResourceEntityTypeIdSetting = "Resource";

		/// <summary>
		/// These two are fixed type ids, not setting names, so no default pairs with them.
		/// </summary>
		public const string ChannelEntityTypeId = "Channel";
		public const string ChannelNodeEntityTypeId = "ChannelNode";
	}
}
