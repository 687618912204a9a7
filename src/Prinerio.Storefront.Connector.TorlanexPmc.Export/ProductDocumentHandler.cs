/*
 * Turns product entities from a change set into staging documents, saving one per product through
 * the staging repository. Execute keeps only entities of the configured product type and branches
 * on IsDeleted. Deleted products become a deletion DTO keyed "pd_" plus the record id; all others
 * become a full product DTO keyed "p_" plus the record id. The full DTO gathers categories,
 * item-type children as variations, properties, relations and per-language serialized listings.
 * Every entity type id, field name and relation link type comes from the injected inbound
 * settings.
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
    public class ProductDocumentHandler : DocumentHandler
    {
        /// <summary>
        /// Supplies the entity type ids, record id field names and comma-separated relation link
        /// types that every lookup in this class depends on.
        /// </summary>
        private readonly IPmcInboundSettings _settings;
        private readonly ISerializer _serializer;
        private readonly IStagingRepository _store;

        public ProductDocumentHandler(
            ISerializer serializer,
            IStagingRepository store,
            ILanguageInformation languageProvider,
            IPmcInboundSettings settings) : base(languageProvider)
        {
            // Only the serializer is null-checked: a null serializer throws ArgumentNullException
            // here, while the other dependencies are stored as passed.
            _serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
            _store = store;
            _settings = settings;
        }

        public override void Execute(ImportContext context, IRuntimeProfilingItem profilingItem, IList<DataTransferEntity> changeSet)
        {
            // ToList takes a snapshot of the matching entities before any document is built or
            // saved.
            foreach (var product in changeSet.Where(c => c.EntityTypeId == _settings.ProductEntityTypeId).ToList())
            {
                StagingDocument doc;
                if (product.IsDeleted)
                {
                    var dto = CreateProductDeletionDto(product);
                    // The "pd_" prefix keeps a deletion key apart from the "p_" key of a live
                    // product with the same record id. A null record id concatenates to the bare
                    // prefix "pd_".
                    doc = CreateStagingDocument(context, "pd_" + dto.RecordId, _serializer.Serialize(dto), StagingType.ProductDeletion);
                }
                else
                {
                    var dto = CreateProductDto(product, context.StoreId);
                    doc = CreateStagingDocument(context, "p_" + dto.RecordId, _serializer.Serialize(dto), StagingType.Product);
                }

                // Each document is saved as soon as it is built, so an exception on a later
                // product leaves the earlier documents already saved.
                _store.Save(doc);
            }
        }

        private ProductDto CreateProductDto(DataTransferEntity product, string storeId)
        {
            var parentCategories = product.ParentCategories.Select(x => x.ToString()).ToList();
            // A product must belong to at least one category, because the first one becomes
            // CategoryId. Without one, this exception ends the whole Execute run.
            if (!parentCategories.Any())
            {
                throw new InvalidOperationException($"misconfigured PMC model (product not linked to category)");
            }

            var displayName = product.DisplayName;
            // Unlike the deletion path, this reads the record id through the indexer rather than
            // TryGetValue. A value that is not a string becomes null through the as cast.
            var recordId = product.Fields[_settings.ProductRecordIdField] as string;
            var serializedListings = new Dictionary<string, string>();
            // There is one entry per language from the base class, and Dictionary.Add throws if a
            // language appears twice. Each value is the serialized result of
            // CreateVariantListings, which builds a new empty list.
            foreach (var language in Languages)
            {
                var listing = CreateVariantListings(language, product, storeId);
                serializedListings.Add(language, _serializer.Serialize(listing));
            }

            // The product's record id is passed to each variation as its ProductNumber, which ties
            // the variations back to their parent.
            var productDto = new ProductDto
            {
                RecordId = recordId,
                ProductName = displayName,
                CategoryId = parentCategories.First(),
                Categories = parentCategories,
                Variations = GetVariants(product).Select(x => CreateVariationDto(x, recordId)).ToArray(),
                Properties = CreatePropertyDtos(product),
                Relations = CreateProductRelationDtos(product),
                SerializedListings = serializedListings
            };

            return productDto;
        }

        private ProductDeletionDto CreateProductDeletionDto(DataTransferEntity product)
        {
            // Because this uses TryGetValue, a product without the record id field still yields a
            // DTO, with RecordId null.
            product.Fields.TryGetValue(_settings.ProductRecordIdField, out var value);
            var recordId = value as string;
            var dto = new ProductDeletionDto
            {
                RecordId = recordId
            };
            return dto;
        }

        private ICollection<IRelationDto> CreateProductRelationDtos(DataTransferEntity product)
        {
            var relations = new List<IRelationDto>();
            // Each comma-separated entry is looked up in Links exactly as split, so spaces around
            // commas become part of the key. Link types the product lacks are skipped.
            foreach (var link in _settings.ProductRelationLinkTypeIds.Split(','))
            {
                if (product.Links.TryGetValue(link, out var relationLinks))
                {
                    foreach (var target in relationLinks.Select(e => e.Entity))
                    {
                        string relatedId;
                        // Product-type targets read the product record id field and item-type
                        // targets read the item record id field. Targets of any other type are
                        // left out of the result.
                        if (target.EntityTypeId == _settings.ProductEntityTypeId)
                        {
                            target.Fields.TryGetValue(_settings.ProductRecordIdField, out var id);
                            relatedId = id as string;
                        }
                        else if (target.EntityTypeId == _settings.ItemEntityTypeId)
                        {
                            target.Fields.TryGetValue(_settings.ItemRecordIdField, out var id);
                            relatedId = id as string;
                        }
                        else
                        {
                            continue;
                        }

                        // RelationName is the link type id itself, so every target reached through
                        // one link type shares that name.
                        relations.Add(new RelationDto
                        {
                            RelationName = link,
                            RelatedProductRecordId = relatedId
                        });
                    }
                }
            }

            return relations;
        }

        private VariationDto CreateVariationDto(DataTransferEntity variation, string productNumber)
        {
            // Variation properties come from the same base helper that builds product properties,
            // applied here to the child item entity.
            var properties = CreatePropertyDtos(variation).ToList();
            variation.Fields.TryGetValue(_settings.ItemRecordIdField, out var value);
            var recordId = value as string;
            return new VariationDto
            {
                RecordId = recordId,
                ProductNumber = productNumber,
                Properties = properties.ToArray()
            };
        }

        private IList<Dictionary<string, object>> CreateVariantListings(string language, DataTransferEntity product, string storeId)
        {
            return new List<Dictionary<string, object>>();
        }

        private IEnumerable<DataTransferEntity> GetVariants(DataTransferEntity product)
        {
            // Only children of the configured item type count as variations. The sequence is lazy
            // and is enumerated when CreateProductDto builds the Variations array.
            return product.Children.Where(x => x.Entity.EntityTypeId == _settings.ItemEntityTypeId).Select(x => x.Entity);
        }
    }
}
