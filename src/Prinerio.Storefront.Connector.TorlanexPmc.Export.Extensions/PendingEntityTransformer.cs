/*
 * Turns one pending entity change into the records sent out for each channel the entity belongs
 * to, and the entity's type decides what those records are. Items fan out to their parent
 * products, products carry their item children and other links, resources are split into one
 * record per linked entity, and channels or category nodes resend the channel's whole category
 * tree. IChannelService supplies links within a channel and IDataService loads entities, which
 * StateEntityFactory turns into state entities before they are copied into DataTransferEntity
 * objects. A set of processed ids lets a full publish skip entities already sent as product
 * children or category nodes; outside full publish that set is emptied when each ToChangeSet
 * enumeration starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torlaNex.Remoting;
using torlaNex.Remoting.Extension;
using torlaNex.Remoting.Objects;
using Prinerio.Storefront.Connector.TorlanexPmc.Export.Messaging;

namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions
{
    /// <summary>
    /// Instances keep mutable state between calls, namely the processed-id set and the full-publish
    /// flag, so results depend on the order in which changes are transformed.
    /// </summary>
    public class PendingEntityTransformer
    {
        private readonly IDataService _dataService;
        private readonly IChannelService _channelService;

        private readonly StateEntityFactory _stateEntityFactory;

        private readonly string _productEntityTypeId;
        private readonly List<string> _itemEntityTypeIds;
        private readonly string _resourceEntityTypeId;
        private readonly string _channelNodeEntityTypeId;
        private readonly string _channelEntityTypeId;

        /// <summary>
        /// ToChangeSet adds each change's id, GetCompleteProduct adds the ids of item children, and
        /// GetCategoryChildren adds category node ids.
        /// </summary>
        private readonly HashSet<int> _processed; //Prevent duplicate processing
        /// <summary>
        /// Changed only through SetFullPublish; it controls whether the processed set survives
        /// between changes, whether products also send resources, and whether resource changes are
        /// skipped.
        /// </summary>
        private bool _fullPublish;

        /// <summary>
        /// The context delegate is invoked again for every service and setting read here.
        /// </summary>
        public PendingEntityTransformer(Func<torlaNexContext> context, StateEntityFactory stateEntityFactory)
        {
            _channelService = context().ExtensionManager.ChannelService;
            _dataService = context().ExtensionManager.DataService;
            _stateEntityFactory = stateEntityFactory;
            _productEntityTypeId = context().Settings["ProductEntityTypeId"];
            // A missing setting becomes a list holding one empty string, so no real type id
            // matches; values are not trimmed, so "Item, Variant" yields " Variant" with a leading
            // space.
            _itemEntityTypeIds = (context().Settings["ItemEntityTypeIds"] ?? string.Empty).Split(',').ToList();
            _resourceEntityTypeId = context().Settings["ResourceEntityTypeId"];
            _processed = new HashSet<int>();
            _channelEntityTypeId = "Channel";
            _channelNodeEntityTypeId = "ChannelNode";
        }

        /// <summary>
        /// An iterator: nothing runs, not even ClearProcessed, until the caller enumerates, and the
        /// processed set only gets updated as records are pulled.
        /// </summary>
        public IEnumerable<DataTransferEntity> ToChangeSet(PendingEntityChange pendingEntityChange)
        {
            ClearProcessed();
            if (pendingEntityChange.Data == null) yield break;
            var id = pendingEntityChange.EntityId;
            // Outside full publish the set was just emptied, so this skip takes effect during a
            // full publish, where ids recorded by earlier changes persist.
            if (_processed.Contains(id)) yield break;
            _processed.Add(id);
            var entityTypeId = pendingEntityChange.Data.DataState.Entity.EntityTypeId;
            foreach (var channel in pendingEntityChange.Data.Channels)
            {
                // The entity is treated as deleted only for the channels it was removed from;
                // other channels get ordinary records.
                var isDeleted = pendingEntityChange.Data.RemovedFromChannels.Contains(channel);
                // Item types are tested first, so a type id that is listed as an item and also set
                // as the product type is handled as an item.
                if (_itemEntityTypeIds.Contains(entityTypeId))
                {
                    foreach (var dataTransferEntity in GetProductsFromChild(channel, id, pendingEntityChange))
                    {
                        yield return dataTransferEntity;
                    }

                    // Item changes not triggered by a link event send no resources; the next
                    // channel still gets its product records.
                    if (!pendingEntityChange.Data.IsTriggeredFromLinkEvent) continue;
                    foreach (var resource in GetAllResourcesForEntity(channel, id))
                    {
                        yield return resource;
                    }
                }
                else if (entityTypeId == _productEntityTypeId)
                {
                    if (isDeleted)
                    {
                        yield return GetEntityWithLinks(channel, id, pendingEntityChange, isDeleted);
                        // The break ends the whole channel loop, so a product removed from a
                        // channel yields one deleted record and nothing for the channels after it.
                        break;
                    }
                    // Building the product records its item children in the processed set, so
                    // during a full publish their own pending changes are skipped later.
                    var dataTransferProduct = GetCompleteProduct(channel, id, isDeleted);

                    yield return dataTransferProduct;
                    // Only full publishes and link events go on to send resources; an ordinary
                    // product update goes on with the next channel.
                    if (!_fullPublish && !pendingEntityChange.Data.IsTriggeredFromLinkEvent) continue;
                    foreach (var resource in GetAllResourcesForEntity(channel, id))
                    {
                        yield return resource;
                    }
                    // Resource records for each child carry the key "resourceId_childId", the same
                    // form GetResourceData uses.
                    foreach (var child in dataTransferProduct.Children)
                    {
                        var childId = child.Entity.EntityId;
                        foreach (var resource in GetAllResourcesForEntity(channel, childId))
                        {
                            yield return resource;
                        }
                    }
                }
                else if (entityTypeId == _resourceEntityTypeId)
                {
                    // Resource changes are skipped during a full publish because the product
                    // branch already sends all product and child resources in that mode.
                    if (_fullPublish) continue;
                    foreach (var dataTransferResource in GetResourceData(channel, id, pendingEntityChange))
                    {
                        yield return dataTransferResource;
                    }
                }
                else if (entityTypeId == _channelEntityTypeId || entityTypeId == _channelNodeEntityTypeId)
                {
                    // The tree is built from the channel id rather than the changed node, so any
                    // channel or node change resends the whole tree for that channel.
                    var tree = GetCategoryTree(channel);
                    // A channel id that loads no entity stops the loop, so the remaining channels
                    // get nothing either.
                    if (tree == null) break;
                    yield return tree;
                }
                else
                {
                    yield return GetEntityWithLinks(channel, id, pendingEntityChange, isDeleted);
                }
            }
        }

        /// <summary>
        /// ClearProcessed runs after the flag is set, so switching full publish on keeps the
        /// current set and switching it off empties it.
        /// </summary>
        public void SetFullPublish(bool isFullPublish)
        {
            _fullPublish = isFullPublish;
            ClearProcessed();
        }

        /// <summary>
        /// The parent products come from two sources: inbound links from product-type entities
        /// while the item still exists, and product-type entities among the change's deleted links.
        /// Each one is rebuilt completely.
        /// </summary>
        private IEnumerable<DataTransferEntity> GetProductsFromChild(int channelId, int entityId, PendingEntityChange entity)
        {
            var entities = new List<int>();

            if (_dataService.GetEntity(entityId, LoadLevel.DataOnly) != null)
            {
                entities.AddRange(_channelService.GetInboundLinksForEntity(channelId, entityId)
                                .Where(o => o.LinkType.SourceEntityTypeId == _productEntityTypeId)
                                .Select(s => s.Source.Id));
            }
            
            if (entity.DeletedLinks != null)
            {
                // A scratch entity lets AddDeletedLinks load and group the deleted link ends,
                // which are then filtered down to products.
                var deletedTransferLinks = new DataTransferEntity() { Links = new Dictionary<string, List<DataTransferLink>>() };
                AddDeletedLinks(deletedTransferLinks, entity);
                entities.AddRange(deletedTransferLinks.Links.SelectMany(v => v.Value).Where(v => v.Entity.EntityTypeId == _productEntityTypeId).Select(p => p.Entity.EntityId));
            }

            foreach (var p in entities)
            {
                yield return GetCompleteProduct(channelId, p);
            }
        }

        /// <summary>
        /// Starts from the state entity carried by the change, not a fresh load, then adds outbound
        /// links by type, the deleted links and the parent category ids.
        /// </summary>
        private DataTransferEntity GetEntityWithLinks(int channelId, int entityId, PendingEntityChange entity, bool isDeleted)
        {
            var dataTransferEntity = ToDataTransferEntity(entity.Data.DataState.Entity);
            var links = _channelService.GetOutboundLinksForEntity(channelId, entityId);
            dataTransferEntity.Links = links.Any() ? GetDataTransferLinksByType(links, true) : new Dictionary<string, List<DataTransferLink>>();
            AddDeletedLinks(dataTransferEntity, entity);
            dataTransferEntity.ParentCategories = _channelService.GetInboundLinksForEntity(channelId, entityId)
                           .Where(o => o.LinkType.SourceEntityTypeId == _channelNodeEntityTypeId)
                           .Select(i => i.Source.Id)
                           .ToList();

            dataTransferEntity.IsDeleted = isDeleted;
            dataTransferEntity.ChannelId = channelId;
            return dataTransferEntity;
        }

        /// <summary>
        /// A resource with no picture URL and with deleted links makes each formerly linked entity
        /// resend its full resource set (or placeholder). Otherwise the resource yields one partial
        /// record per inbound or deleted link.
        /// </summary>
        private IEnumerable<DataTransferEntity> GetResourceData(int channelId, int entityId, PendingEntityChange entity)
        {
            var resource = _dataService.GetEntity(entityId, LoadLevel.DataOnly);

            var url = resource?.MainPictureUrl ?? string.Empty;
            if (string.IsNullOrEmpty(url) && entity.DeletedLinks != null)
            {
                foreach (var deleted in entity.DeletedLinks.SelectMany(v => v.Value))
                {
                    foreach (var resourceWithoutUrl in GetAllResourcesForEntity(channelId, deleted))
                    {
                        yield return resourceWithoutUrl;
                    }
                }
            }
            else
            {
                var links = _channelService.GetInboundLinksForEntity(channelId, entityId);

                var transferEntity = new DataTransferEntity()
                {
                    Links = links.Any() ? GetDataTransferLinksByType(links, false) : new Dictionary<string, List<DataTransferLink>>()
                };

                AddDeletedLinks(transferEntity, entity);
                foreach (var linkType in transferEntity.Links)
                {
                    foreach (var link in linkType.Value)
                    {
                        // Every record here is built from the same state entity, whose Fields
                        // dictionary is assigned by reference in ToDataTransferEntity, so after
                        // the first link "Url" already exists; TryAdd avoids a duplicate-key
                        // exception.
                        var dataTransferEntity = ToDataTransferEntity(entity.Data.DataState.Entity);
                        dataTransferEntity.Fields.TryAdd("Url", url);
                        dataTransferEntity.ChannelId = channelId;
                        dataTransferEntity.IsPartial = true;
                        // For resource 42 linked from products 7 and 9, this yields keys "42_7"
                        // and "42_9", each with just that single link.
                        dataTransferEntity.TransferKey = $"{entityId}_{link.Entity.EntityId}";
                        dataTransferEntity.Links = new Dictionary<string, List<DataTransferLink>>() { { linkType.Key, new List<DataTransferLink> { link } } };
                        yield return dataTransferEntity;
                    }
                }
            }
        }

        /// <summary>
        /// Produces one record per resource linked from the entity in this channel, or one
        /// placeholder record when there is none.
        /// </summary>
        private IEnumerable<DataTransferEntity> GetAllResourcesForEntity(int channelId, int entityId)
        {
            //Get all resources
            var links = _channelService.GetOutboundLinksForEntity(channelId, entityId);
            var resourceLinks = links.Where(o => o.Target.EntityType.Id == _resourceEntityTypeId).ToList();

            if (!resourceLinks.Any())
            {
                // With no resource links the loop below does nothing, so the placeholder is the
                // only record.
                yield return GetEmptyResourceForEntity(channelId, entityId);
            }

            foreach (var link in resourceLinks)
            {
                var resource = _dataService.GetEntity(link.Target.Id, LoadLevel.DataOnly);
                var stateResource = _stateEntityFactory.Create(resource);
                var dataTransferResource = ToDataTransferEntity(stateResource);

                dataTransferResource.Fields.Add("Url", resource.MainPictureUrl);
                dataTransferResource.ChannelId = channelId;

                // Only links back to the owning entity are kept, so the record describes this one
                // resource-to-owner pairing.
                var inboundLinksForResource = _channelService.GetInboundLinksForEntity(channelId, resource.Id).Where(x => x.Source.Id == entityId);

                dataTransferResource.Links = inboundLinksForResource.Any() ? GetDataTransferLinksByType(inboundLinksForResource, false) : new Dictionary<string, List<DataTransferLink>>();

                // The key becomes "resourceId_ownerId", e.g. "42_7", matching the keys from
                // GetResourceData.
                dataTransferResource.TransferKey += string.Format("_{0}", entityId);
                yield return dataTransferResource;
            }
        }

        /// <summary>
        /// The placeholder has the resource type id but the owner's entity id, empty fields, key
        /// "noresourcefor_7" for owner 7, and a single link to the owner under "EmptyLinkType".
        /// </summary>
        private DataTransferEntity GetEmptyResourceForEntity(int channelId, int entityId)
        {
            var entity = _dataService.GetEntity(entityId, LoadLevel.DataOnly);
            var result = new DataTransferEntity()
            {
                TransferKey = $"noresourcefor_{entityId}",
                EntityId = entityId,
                EntityTypeId = _resourceEntityTypeId,
                Fields = new Dictionary<string, object>(),
                ChannelId = channelId,
            };
            
            var stateEntity = _stateEntityFactory.Create(entity);
            var transferEntity = ToDataTransferEntity(stateEntity);
            result.Links = new Dictionary<string, List<DataTransferLink>>()
            {
                { "EmptyLinkType", new List<DataTransferLink>() {new DataTransferLink {Entity = transferEntity} } }
            };

            return result;
        }

        /// <summary>
        /// Returns null when the channel entity cannot be loaded; ToChangeSet then stops.
        /// </summary>
        private DataTransferEntity GetCategoryTree(int channelId)
        {
            var entity = _dataService.GetEntity(channelId, LoadLevel.DataOnly);
            if (entity == null) return null;
            var stateEntity = _stateEntityFactory.Create(entity);
            var rootNode = ToDataTransferEntity(stateEntity);
            rootNode.ChannelId = channelId;

            rootNode.Children = GetCategoryChildren(channelId, entity).ToList();
            return rootNode;
        }

        /// <summary>
        /// Recurses depth first through outbound links to ChannelNode targets, recording each node
        /// id as processed so a full publish skips later changes to those nodes.
        /// </summary>
        private IEnumerable<DataTransferLink> GetCategoryChildren(int channelId, Entity entity)
        {
            var links = _channelService.GetOutboundLinksForEntity(channelId, entity.Id);
            foreach (var link in links.Where(o => o.Target.EntityType.Id == _channelNodeEntityTypeId))
            {
                var category = _dataService.GetEntity(link.Target.Id, LoadLevel.DataOnly);
                var stateCategory = _stateEntityFactory.Create(category);
                var result = ToDataTransferLink(link, true);
                // The entity built by ToDataTransferLink is replaced with one built from the
                // loaded category, while LinkEntity and SortOrder stay as they come from the link.
                result.Entity = ToDataTransferEntity(stateCategory);
                result.Entity.ChannelId = channelId;
                _processed.Add(category.Id);
                result.Entity.Children = GetCategoryChildren(channelId, category).ToList();
                yield return result;
            }
        }

        /// <summary>
        /// TransferKey defaults to the entity id as a string, and callers append to it or replace
        /// it. Fields is the source's dictionary itself, not a copy.
        /// </summary>
        private DataTransferEntity ToDataTransferEntity(EntityState.StateEntity from)
        {
            return new DataTransferEntity
            {
                TransferKey = from.EntityId.ToString(),
                EntityId = from.EntityId,
                EntityTypeId = from.EntityTypeId,
                DisplayName = from.DisplayName,
                Fields = from.Fields,
                SpecificationFields = ToDataTransferSpecificationFields(from.SpecificationFields)
            };
        }

        /// <summary>
        /// Item-type links become Children in the order of the configured item types, and all other
        /// outbound links are grouped by link type.
        /// </summary>
        private DataTransferEntity GetCompleteProduct(int channelId, int entityId, bool isDeleted = false)
        {
            var entity = _dataService.GetEntity(entityId, LoadLevel.DataOnly);
            var stateEntity = _stateEntityFactory.Create(entity);
            var dataTransferEntity = ToDataTransferEntity(stateEntity);
            var links = _channelService.GetOutboundLinksForEntity(channelId, entity.Id);

            // Children collects the links of every item type in turn.
            dataTransferEntity.Children = new List<DataTransferLink>();
            foreach (var childEntityTypeId in _itemEntityTypeIds)
            {
                var childProducts = links.Where(o => o.LinkType.TargetEntityTypeId == childEntityTypeId).ToList();
                foreach (var productEntityId in childProducts.Select(l => l.Target.Id))
                {
                    _processed.Add(productEntityId); //To prevent further processing of child products.
                }
                dataTransferEntity.Children.AddRange(ToDataTransferLinks(childProducts, true));
            }
            dataTransferEntity.Links = 
                GetDataTransferLinksByType(links.Where(o => !_itemEntityTypeIds.Contains(o.LinkType.TargetEntityTypeId)).ToList(), true);

            dataTransferEntity.ParentCategories = _channelService.GetInboundLinksForEntity(channelId, entity.Id)
                .Where(i => i.LinkType.SourceEntityTypeId == _channelNodeEntityTypeId)
                .Select(i => i.Source.Id)
                .ToList();

            // A product with no inbound category-node link in this channel is sent as deleted even
            // when isDeleted is false, e.g. when it is removed from its last category.
            dataTransferEntity.IsDeleted = isDeleted || !dataTransferEntity.ParentCategories.Any();
            dataTransferEntity.ChannelId = channelId;
            return dataTransferEntity;
        }

        /// <summary>
        /// Loads the entity at the chosen end of the link, plus the link entity when there is one,
        /// and takes SortOrder from the link index.
        /// </summary>
        private DataTransferLink ToDataTransferLink(torlaNex.Remoting.Objects.Link link, bool useTargetEntity)
        {
            var dataTransferEntity = _dataService.GetEntity(useTargetEntity ? link.Target.Id : link.Source.Id, LoadLevel.DataOnly);
            var stateEntity = _stateEntityFactory.Create(dataTransferEntity);
            var result = new DataTransferLink
            {
                Entity = ToDataTransferEntity(stateEntity),
                LinkEntity = link.LinkEntity != null
                    ? ToDataTransferEntity(_stateEntityFactory.Create(_dataService.GetEntity(link.LinkEntity.Id, LoadLevel.DataOnly)))
                    : null,
                SortOrder = link.Index
            };
            return result;
        }

        private List<DataTransferLink> ToDataTransferLinks(IEnumerable<Link> links, bool useTargetEntity)
        {
            return links.Select(x => ToDataTransferLink(x, useTargetEntity)).ToList();
        }

        /// <summary>
        /// Keys are link type ids. useTargetEntity picks which end of each link becomes the
        /// DataTransferLink entity.
        /// </summary>
        private Dictionary<string, List<DataTransferLink>> GetDataTransferLinksByType(IEnumerable<Link> links, bool useTargetEntity)
        {
            var linksByType = links.GroupBy(g => g.LinkType.Id);

            return linksByType.ToDictionary(
                linkGroup => linkGroup.Key,
                linkGroup => ToDataTransferLinks(linkGroup, useTargetEntity)
                );
        }

        /// <summary>
        /// DeletedLinks maps a link type id to entity ids. Each entity is loaded, marked deleted
        /// and appended under that key, and a list is created when the key is missing; target.Links
        /// must already be non-null.
        /// </summary>
        private void AddDeletedLinks(DataTransferEntity target, PendingEntityChange pendingEntityChange)
        {
            if (pendingEntityChange.DeletedLinks == null) return;
            foreach (var deletedLinksForLinkType in pendingEntityChange.DeletedLinks)
            {
                foreach (var entityId in deletedLinksForLinkType.Value)
                {
                    var entity = _dataService.GetEntity(entityId, LoadLevel.DataOnly);
                    var dataTransferEntity = ToDataTransferEntity(_stateEntityFactory.Create(entity));
                    dataTransferEntity.IsDeleted = true;
                    var link = new DataTransferLink() { Entity = dataTransferEntity };
                    if (target.Links.ContainsKey(deletedLinksForLinkType.Key))
                    {
                        target.Links[deletedLinksForLinkType.Key].Add(link);
                    }
                    else
                    {
                        target.Links.Add(deletedLinksForLinkType.Key, new List<DataTransferLink>() { link});
                    }
                }
            }
        }

        /// <summary>
        /// A null list gives null rather than an empty list.
        /// </summary>
        private List<DataTransferSpecificationField> ToDataTransferSpecificationFields(IEnumerable<EntityState.StateSpecificationField> from)
        {
            return from?.Select(f => new DataTransferSpecificationField
            {
                Id = f.Id,
                AdditionalData = f.AdditionalData,
                Category = f.Category,
                CvlId = f.CvlId,
                Format = f.Format,
                Name = f.Name,
                SpecificationEntityId = f.SpecificationEntityId,
                Unit = f.Unit,
                Value = f.Value
            }).ToList();
        }

        /// <summary>
        /// Skipped during a full publish so that ids gathered from products and categories keep
        /// suppressing repeats for the rest of the run.
        /// </summary>
        private void ClearProcessed()
        {
            if (!_fullPublish)
            {
                _processed.Clear();
            }
        }
    }
}
