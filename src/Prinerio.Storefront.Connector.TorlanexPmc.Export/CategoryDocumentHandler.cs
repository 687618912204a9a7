/*
 * Turns a change set into two staging documents when it contains a channel entity that is not
 * deleted: a store record named after the channel and a flat list of category nodes. The list
 * comes from a depth-first walk of the channel's children, and each node keeps its parent's entity
 * id so the hierarchy can be rebuilt. Both documents are serialized with the injected serializer
 * and saved through the staging repository, the store document first.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export
{
    using System.Collections.Generic;
    using System.Linq;
    using Prinerio.Storefront.Connector.Common;
    using Prinerio.Storefront.Connector.Common.Catalog;
    using Prinerio.Storefront.Connector.Common.Staging;
    using Prinerio.Storefront.Connector.Diagnostics;
    using Prinerio.Storefront.Connector.TorlanexPmc.Configuration;
    using Prinerio.Storefront.Connector.TorlanexPmc.Export.Messaging;

    public class CategoryDocumentHandler : DocumentHandler
    {
        private readonly IPmcInboundSettings _settings;
        private readonly ISerializer _serializer;
        private readonly IStagingRepository _store;

        public CategoryDocumentHandler(ISerializer serializer, IStagingRepository store, ILanguageInformation languageProvider, IPmcInboundSettings settings) : base(languageProvider)
        {
            _serializer = serializer;
            _store = store;
            _settings = settings;
        }

        public override void Execute(ImportContext context, IRuntimeProfilingItem profilingItem, IList<DataTransferEntity> changeSet)
        {
            // Only the first non-deleted entity of the channel type is used. If there is none, the
            // change set is ignored and nothing is saved.
            var channel = changeSet.FirstOrDefault(c => c.EntityTypeId == _settings.ChannelEntityTypeId && !c.IsDeleted);

            if (channel != null)
            {
                _store.Save(CreateStoreDocument(context, channel));
                _store.Save(CreateCategoryTreeDocument(context, channel));
            }
        }

        private StagingDocument CreateStoreDocument(ImportContext context, DataTransferEntity channel)
        {
            // The record id comes from the import context, not from the channel entity, so it
            // matches the store id stamped on every staging document.
            var storeDto = new StoreDto
            {
                RecordId = context.StoreId,
                Name = channel.DisplayName
            };

            return CreateStagingDocument(context, "store", _serializer.Serialize(storeDto), StagingType.Store);
        }

        private StagingDocument CreateCategoryTreeDocument(ImportContext context, DataTransferEntity channel)
        {
            var categories = new List<CategoryNodeDto>();
            // The channel itself is not a node. Its direct children become root categories with a
            // null parent.
            foreach (var rootCategory in channel.Children)
            {
                Map(rootCategory.Entity, null, categories);
            }

            var categoryTreeDto = new CategoryTreeDto(categories.ToArray());

            return CreateStagingDocument(context, "categories", _serializer.Serialize(categoryTreeDto), StagingType.CategoryTree);
        }

        private void Map(DataTransferEntity category, DataTransferEntity parent, List<CategoryNodeDto> result)
        {
            // Nodes are added in pre-order, before their descendants. For root A with child B, the
            // list is [A (parent null), B (parent A's id)]. Recursion depth equals the depth of
            // the tree.
            var categoryDto = ToCategoryNode(category, parent?.EntityId.ToString());

            result.Add(categoryDto);

            foreach (var subCategory in category.Children)
            {
                Map(subCategory.Entity, category, result);
            }
        }

        private CategoryNodeDto ToCategoryNode(DataTransferEntity category, string parentCategoryRecordId)
        {
            // Each field goes through the shared base-class conversion, so categories get the same
            // language and CVL handling as other entities.
            var properties = category.Fields.Select(x => CreatePropertyDto(x.Key, x.Value)).ToArray();

            return new CategoryNodeDto
            {
                Name = category.DisplayName,
                ParentCategory = parentCategoryRecordId,
                RecordId = category.EntityId.ToString(),
                Properties = properties
            };
        }
    }
}
