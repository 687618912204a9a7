/*
 * Turns product kit entities from a change set into staging documents keyed "pk_" plus the kit's
 * unique id, saving one per kit. Unlike the product path, there is no deletion branch: every kit
 * of the configured type is built into a full DTO. Kit links of the configured link types,
 * excluding deleted targets, are read twice. The first pass groups them by group name into kit
 * groups of record id strings. The second groups them by the same field, parsed as a number, into
 * a map of numeric variant ids. Categories, properties and relations are added alongside.
 */
using Prinerio.Storefront.Connector.Common;
using Prinerio.Storefront.Connector.Common.Catalog;
using Prinerio.Storefront.Connector.Common.Staging;
using Prinerio.Storefront.Connector.Diagnostics;
using Prinerio.Storefront.Connector.TorlanexPmc.Configuration;
using Prinerio.Storefront.Connector.TorlanexPmc.Export.Messaging;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Prinerio.Storefront.Connector.TorlanexPmc.Export
{
    public class ProductKitDocumentHandler : DocumentHandler, IDocumentHandler
    {
        private readonly IPmcInboundSettings _settings;
        private readonly ISerializer _serializer;
        private readonly IStagingRepository _store;
        /// <summary>
        /// Captured once at construction, so every Execute call passes this same language set to
        /// CreateProductKitDto.
        /// </summary>
        private readonly IReadOnlyCollection<string> _languages;

        public ProductKitDocumentHandler(
            ILanguageInformation languageProvider,
            IPmcInboundSettings settings,
            ISerializer serializer,
            IStagingRepository store) : base(languageProvider)
        {
            _serializer = serializer;
            _store = store;
            _settings = settings;
            _languages = languageProvider.Languages;
        }

        public override void Execute(ImportContext context, IRuntimeProfilingItem profilingItem, IList<DataTransferEntity> changeSet)
        {
            // ToList snapshots the matching kits. IsDeleted is not checked here, so deleted kits
            // are built and saved like live ones.
            foreach (var productKit in changeSet.Where(c => c.EntityTypeId == _settings.ProductKitEntityTypeId).ToList())
            {
                var productKitDto = CreateProductKitDto(productKit, _languages, context.StoreId);
                var stagingDoc = CreateStagingDocument(context, "pk_" + productKitDto.RecordId, _serializer.Serialize(productKitDto), StagingType.ProductKit);
                // Each kit is saved as soon as it is built, so kits saved earlier remain saved if
                // a later one throws.
                _store.Save(stagingDoc);
            }
        }

        private ProductKitDto CreateProductKitDto(DataTransferEntity productKit, IReadOnlyCollection<string> languages, string storeId)
        {
            var parentCategories = productKit.ParentCategories.Select(x => x.ToString()).ToList();
            // Same rule as for products: the first parent category becomes CategoryId, so a kit
            // with none stops the run.
            if (!parentCategories.Any())
            {
                throw new InvalidOperationException($"misconfigured PMC model (product kit not linked to category)");
            }


            var displayName = productKit.DisplayName;
            var productKitGroups = GetKitLines(productKit, storeId);
            var variantsMap = ExtractVariantMap(productKit, storeId);

            // The field name comes from the ProductKitUniqueIdEntityTypeId setting. Its string
            // value becomes RecordId and the suffix of the "pk_" key.
            var uniqueId = productKit.Fields[_settings.ProductKitUniqueIdEntityTypeId] as string;
            return new ProductKitDto
            {
                RecordId = uniqueId,
                ProductKitName = displayName,
                CategoryId = parentCategories.First(),
                Categories = parentCategories,
                ProductKitGroups = productKitGroups,
                Properties = CreatePropertyDtos(productKit),
                Relations = CreateProductRelationDtos(productKit),
                ProductKitToVariationMap = variantsMap
            };
        }

        private IDictionary<long, IEnumerable<long>> ExtractVariantMap(DataTransferEntity productKit, string storeId)
        {
            var linkMap = new Dictionary<long, IEnumerable<long>>();
            // The comma-separated link type ids are passed to GetLinks exactly as split. Links
            // whose target is deleted are skipped, matching GetKitLines, so both views cover the
            // same links.
            foreach (var link in productKit.GetLinks(_settings.ProductKitLinkTypeIds.Split(',')).Where(e => !e.Entity.IsDeleted))
            {
                var linkEntity = link.LinkEntity;
                // The group field must hold a numeric string, because long.Parse throws on a null
                // or non-numeric value.
                var groupId = long.Parse((string)linkEntity.Fields[_settings.ProductKitGroupEntityTypeId]);
                // Product-type targets supply the product record id field, and every other target
                // type is read through the item record id field.
                var variantId = link.Entity.EntityTypeId == _settings.ProductEntityTypeId ? (string)link.Entity.Fields[_settings.ProductRecordIdField] : (string)link.Entity.Fields[_settings.ItemRecordIdField];
                // This check runs inside the loop, so a kit with no qualifying links never reaches
                // it.
                if (!productKit.Fields.ContainsKey(_settings.ProductKitUniqueIdEntityTypeId))
                {
                    throw new InvalidOperationException("product kit is missing a unique ID");
                }

                var variantInt = long.Parse(variantId);
                // Values are always created as List<long> below, which is what lets the cast to
                // IList<long> succeed. Example: links (group "1", variant "10"), ("1", "11") and
                // ("2", "12") give {1: [10, 11], 2: [12]}.
                if (linkMap.TryGetValue(groupId, out var variantIds))
                {
                    ((IList<long>)variantIds).Add(variantInt);
                }
                else
                {
                    linkMap.Add(groupId, new List<long> { variantInt });
                }
            }

            return linkMap;
        }

        private IReadOnlyCollection<ProductKitGroup> GetKitLines(DataTransferEntity productKit, string storeId)
        {
            var linesMap = new Dictionary<string, ProductKitGroup>();
            foreach (var link in productKit.GetLinks(_settings.ProductKitLinkTypeIds.Split(',')).Where(e => !e.Entity.IsDeleted))
            {
                var linkEntity = link.LinkEntity;
                // This is the same link field that ExtractVariantMap parses as the numeric group
                // id, here kept as a string. Group "1" here therefore corresponds to key 1 there.
                var groupName = (string)linkEntity.Fields[_settings.ProductKitGroupEntityTypeId];
                var VariantId = link.Entity.EntityTypeId == _settings.ProductEntityTypeId ? (string)link.Entity.Fields[_settings.ProductRecordIdField] : (string)link.Entity.Fields[_settings.ItemRecordIdField];
                // A group's first link creates it, and later links append their record id in link
                // order. The links from the variant map example yield group "1" with ["10", "11"]
                // and group "2" with ["12"].
                if (linesMap.TryGetValue(groupName, out var productKitGroup))
                {
                    productKitGroup.RecordIds.Add(VariantId);
                }
                else
                {
                    linesMap.Add(groupName, new ProductKitGroup { GroupName = groupName, RecordIds = new List<string> { VariantId } });
                }
            }

            // The dictionary's value collection is returned directly as the read-only result.
            return linesMap.Values;
        }

        /// <summary>
        /// Kit relations use the target's record id, as the product handler does.
        /// </summary>
        private ICollection<IRelationDto> CreateProductRelationDtos(DataTransferEntity product)
        {
            var relations = new List<IRelationDto>();
            foreach (var link in _settings.ProductRelationLinkTypeIds.Split(','))
            {
                if (product.Links.TryGetValue(link, out var relationLinks))
                {
                    // Every target of a listed link type is included. Product-type targets read
                    // the product record id field, and all other targets read the item record id
                    // field.
                    relations.AddRange(relationLinks.Select(x => new RelationDto { RelationName = link, RelatedProductRecordId = x.Entity.EntityTypeId == _settings.ProductEntityTypeId ? (string)x.Entity.Fields[_settings.ProductRecordIdField] : (string)x.Entity.Fields[_settings.ItemRecordIdField] }));
                }
            }

            return relations;
        }
    }
}
