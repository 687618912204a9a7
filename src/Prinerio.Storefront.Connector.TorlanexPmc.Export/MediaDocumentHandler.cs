/*
 * Pulls media resources out of an imported change set and turns them into staged documents for the
 * storefront catalog. MediaDocumentHandler keeps only resource entities, builds one formatted URL
 * per resource, then walks the entities each resource links to. Depending on whether the linked
 * entity is deleted, it adds a media entry or a deletion entry under a per-record key. Records are
 * grouped across resources before anything is written. PmcCatalogStagingStep fetches the change
 * set through PmcClient and passes it to every registered handler. PmcClient sends each fetch as a
 * single authenticated POST.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export
{
    #region Namespaces

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Prinerio.Storefront.Connector.Common;
    using Prinerio.Storefront.Connector.Common.Catalog;
    using Prinerio.Storefront.Connector.Common.Staging;
    using Prinerio.Storefront.Connector.Diagnostics;
    using Prinerio.Storefront.Connector.TorlanexPmc.Configuration;
    using Prinerio.Storefront.Connector.TorlanexPmc.Export.Messaging;

    #endregion

    /// <summary>
    /// Handler for resource entities: one EntryMediaDto per linked record that is not deleted, and
    /// one MediaDeletionDto per linked record that is deleted.
    /// </summary>
    public class MediaDocumentHandler : DocumentHandler
    {
        #region Fields

        private readonly IPmcInboundSettings _settings;

        private readonly ISerializer _serializer;

        private readonly IStagingRepository _store;

        /// <summary>
        /// Maps each media staging type to the entity type id whose links produce it; used to pick
        /// the links that are not deleted.
        /// </summary>
        private readonly Dictionary<StagingType, string> _stagingMediaTypeMap;

        /// <summary>
        /// Same entity type ids as the media map, keyed by the deletion staging types; used for
        /// deleted links and to route records into deletion documents.
        /// </summary>
        private readonly Dictionary<StagingType, string> _stagingMediaDeletionTypeMap;

        private readonly Dictionary<StagingType, StagingType> _deletionTypeToFullMap;

        /// <summary>
        /// Lower-cased extensions, without dots, whose files get the image configuration suffix on
        /// their URL.
        /// </summary>
        private readonly IEnumerable<string> _imageExtensions;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Both type maps read their entity type ids from settings once, so a settings change needs
        /// a new handler.
        /// </summary>
        public MediaDocumentHandler(
            ISerializer serializer,
            IStagingRepository store,
            ILanguageInformation languageProvider,
            IPmcInboundSettings settings)
            : base(languageProvider)
        {
            this._serializer = serializer;
            this._store = store;
            this._settings = settings;
            this._stagingMediaTypeMap = new Dictionary<StagingType, string>
                                            {
                                                { StagingType.ChannelNodeMedia, this._settings.ChannelNodeEntityTypeId },
                                                { StagingType.ProductMedia, this._settings.ProductEntityTypeId },
                                                { StagingType.ItemMedia, this._settings.ItemEntityTypeId },
                                                { StagingType.ProductKitMedia, this._settings.ProductKitEntityTypeId }
                                            };
            this._stagingMediaDeletionTypeMap = new Dictionary<StagingType, string>
                                                   {
                                                       { StagingType.DeleteChannelNodeMedia, this._settings.ChannelNodeEntityTypeId },
                                                       { StagingType.DeleteProductMedia, this._settings.ProductEntityTypeId },
                                                       { StagingType.DeleteItemMedia, this._settings.ItemEntityTypeId },
                                                       { StagingType.DeleteProductKitMedia, this._settings.ProductKitEntityTypeId }
                                                   };
            this._deletionTypeToFullMap = new Dictionary<StagingType, StagingType>
                                             {
                                                 { StagingType.DeleteChannelNodeMedia, StagingType.ChannelNodeMedia },
                                                 { StagingType.DeleteProductMedia, StagingType.ProductMedia },
                                                 { StagingType.DeleteItemMedia, StagingType.ItemMedia },
                                                 { StagingType.DeleteProductKitMedia, StagingType.ProductKitMedia }
                                             };
            // A null or empty setting yields a list holding one empty string, so that case still
            // matches a file name ending in a dot. Entries are compared as written, with no
            // trimming.
            this._imageExtensions = (this._settings.ResourceImageExtensions ?? string.Empty).ToLowerInvariant().Split(',');
        }

        #endregion

        #region Public Methods and Operators

        public override void Execute(ImportContext context, IRuntimeProfilingItem profilingItem, IList<DataTransferEntity> changeSet)
        {
            // Only entities of the configured resource type are handled; everything else in the
            // change set is ignored here.
            var entityDto = changeSet.Where(s => s.EntityTypeId == this._settings.ResourceEntityTypeId).ToList();
            // Keyed by "m_" plus record id, so several resources linked to the same record merge
            // into one document. The tuple keeps the staging type of the first link that created
            // the entry.
            var stagingDocuments = new Dictionary<string, Tuple<StagingType, EntryMediaDto>>();
            var deletionDocuments = new Dictionary<string, Tuple<StagingType, MediaDeletionDto>>();
            var primaryLanguage = Languages.First();

            // Fields that are missing or not strings become empty strings below, so a resource
            // with no file name still produces a URL ending in "#".
            foreach (var entity in entityDto)
            {
                object urlObject;
                object fileNameObject;
                object assetTypeObject;
                entity.Fields.TryGetValue("Url", out urlObject);
                entity.Fields.TryGetValue(this._settings.ResourceFileNameField, out fileNameObject);
                entity.Fields.TryGetValue(this._settings.ResourceAssetTypeField, out assetTypeObject);
                var assetType = CreatePropertyDto("string", assetTypeObject).Value.Get(primaryLanguage) as string;
                var url = urlObject as string ?? string.Empty;
                var fileName = fileNameObject as string ?? string.Empty;
                // Takes the text after the last dot; a name without a dot yields the whole name,
                // so "a.B.PNG" gives "png" and "readme" gives "readme".
                var fileExtension = fileName.Split('.').Last().ToLowerInvariant();

                if (this._imageExtensions.Contains(fileExtension) && !string.IsNullOrEmpty(this._settings.ResourceImageConfiguration))
                {
                    url = url + "/" + this._settings.ResourceImageConfiguration;
                }

                // Unescapes the URL and adds the file name as a fragment. For example,
                // "base/a%20b" with the suffix "thumb" and file "a.png" becomes "base/a
                // b/thumb#a.png". This string is the identity used for de-duplication.
                var formattedUrl = Uri.UnescapeDataString(url) + "#" + fileName;
                var recordsByStagingType = this.GetRecordsByStagingType(entity);

                foreach (var recordByStagingType in recordsByStagingType)
                {
                    foreach (var record in recordByStagingType.Value)
                    {
                        // Media and deletion documents share this key format, and a null record id
                        // gives the key "m_".
                        var key = "m_" + record.Id;

                        // Only the deletion staging types are in this map, so deleted links go
                        // here and all other links fall to the else branch.
                        if (this._stagingMediaDeletionTypeMap.ContainsKey(recordByStagingType.Key))
                        {
                            // The first resource seen for a record decides its deletion URL; later
                            // resources linked to the same record are dropped.
                            if (!deletionDocuments.ContainsKey(key))
                            {
                                var mediaDeletionDto = new MediaDeletionDto
                                                           {
                                                               ParentRecordId = record.Id,
                                                               Url = formattedUrl
                                                           };
                                deletionDocuments.Add(key, new Tuple<StagingType, MediaDeletionDto>(recordByStagingType.Key, mediaDeletionDto));
                            }
                        }
                        else
                        {
                            // Properties are rebuilt for every linked record, even though they
                            // depend only on the resource entity.
                            var mediaDto = new MediaDto
                                               {
                                                   AltText = entity.DisplayName,
                                                   Properties = this.CreatePropertyDtos(entity),
                                                   AssetType = assetType,
                                                   Url = formattedUrl,
                                                   SortOrder = record.SortOrder
                                               };
                            EntryMediaDto entryMediaDto;

                            // Reusing the existing entry lets media from several resources gather
                            // on one record. IsPartial keeps the value from the first resource.
                            if (stagingDocuments.ContainsKey(key))
                            {
                                entryMediaDto = stagingDocuments[key].Item2;
                            }
                            else
                            {
                                entryMediaDto = new EntryMediaDto
                                                    {
                                                        RecordId = record.Id,
                                                        Media = new MediaDto[0],
                                                        IsPartial = entity.IsPartial
                                                    };
                                stagingDocuments.Add(key, new Tuple<StagingType, EntryMediaDto>(recordByStagingType.Key, entryMediaDto));
                            }

                            // The entry stays registered even when nothing is added, so a record
                            // whose resources all lack URLs is still saved with an empty Media
                            // array. Duplicates are found by URL without regard to case.
                            if (!string.IsNullOrEmpty(url) && !entryMediaDto.Media.Any(m => m.Url.Equals(formattedUrl, StringComparison.OrdinalIgnoreCase)))
                            {
                                // Media is an array, so each addition copies it into a new array
                                // one element longer.
                                entryMediaDto.Media = entryMediaDto.Media.Concat(new[] { mediaDto }).ToArray();
                            }
                        }
                    }
                }
            }

            // Saving waits until every resource has been processed so each record is written once
            // with all of its media. Media documents are saved before deletion documents.
            foreach (var record in stagingDocuments)
            {
                var stagingDocument = this.CreateStagingDocument(context, record.Key, this._serializer.Serialize(record.Value.Item2), record.Value.Item1);
                this._store.Save(stagingDocument);
            }

            foreach (var record in deletionDocuments)
            {
                var stagingDocument = this.CreateStagingDocument(context, record.Key, this._serializer.Serialize(record.Value.Item2), record.Value.Item1);
                this._store.Save(stagingDocument);
            }
        }

        #endregion

        #region Methods

        private Dictionary<StagingType, List<ResourceReference>> GetRecordsByStagingType(DataTransferEntity entity)
        {
            var result = new Dictionary<StagingType, List<ResourceReference>>();
            // Flattens every link group without regard to link type, carrying each link's sort
            // order into the media item.
            var references = entity.Links.SelectMany(m => m.Value.Select(v => new ResourceEntity { Entity = v.Entity, SortOrder = v.SortOrder })).ToList();

            // Links that are not deleted fill the media types first. The two maps share no keys,
            // so the second call never adds a type that is already in the result.
            this.AddMediaReferences(result, this._stagingMediaTypeMap, references, false);
            this.AddMediaReferences(result, this._stagingMediaDeletionTypeMap, references, true);

            return result;
        }

        private void AddMediaReferences(
            Dictionary<StagingType, List<ResourceReference>> result,
            Dictionary<StagingType, string> mediaTypeMap,
            IReadOnlyCollection<ResourceEntity> references,
            bool deleted)
        {
            foreach (var stagingTypeToEntityType in mediaTypeMap)
            {
                var ids = new List<ResourceReference>();

                // A link counts for a staging type only when its entity type matches and its
                // deleted flag equals the requested one.
                foreach (var entry in references.Where(r => r.Entity.EntityTypeId == stagingTypeToEntityType.Value && r.Entity.IsDeleted == deleted))
                {
                    var resource = entry.Entity;
                    // Channel nodes and product kits are keyed by entity id. Products and items
                    // below are replaced by their configured record id field, and become null when
                    // that field is missing or not a string.
                    var id = resource.EntityId.ToString();

                    if (resource.EntityTypeId == this._settings.ProductEntityTypeId)
                    {
                        resource.Fields.TryGetValue(this._settings.ProductRecordIdField, out object recordId);
                        id = recordId as string;
                    }
                    else if (resource.EntityTypeId == this._settings.ItemEntityTypeId)
                    {
                        resource.Fields.TryGetValue(this._settings.ItemRecordIdField, out object recordId);
                        id = recordId as string;
                    }

                    ids.Add(new ResourceReference { Id = id, SortOrder = entry.SortOrder });
                }

                // Staging types with no matching links get no entry, so callers only see types
                // that have records.
                if (ids.Count > 0)
                {
                    result.Add(stagingTypeToEntityType.Key, ids);
                }
            }
        }

        /// <summary>
        /// Pairs a linked entity with the sort order taken from its link.
        /// </summary>
        private class ResourceEntity
        {
            public DataTransferEntity Entity { get; set; }

            public int SortOrder { get; set; }
        }

        /// <summary>
        /// A resolved record id with its link sort order; the id may be null for products and
        /// items.
        /// </summary>
        private class ResourceReference
        {
            public string Id { get; set; }

            public int SortOrder { get; set; }
        }

        #endregion
    }
}
