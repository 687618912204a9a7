/*
 * Receives channel events from the PMC host and turns them into queued export changes in
 * PendingChangesStorage. Each event is first checked against the configured channel ids. Entity
 * events reload the entity and queue its data only, through ChannelEntityChanged. Structural
 * events (full publish, entity added, touch-field updates) load a set of entities and queue them
 * with per-link-type link states, through AddEntitiesAndLinksToPendingChanges. The logger, state
 * entity factory, transformer and storage are created lazily from Context and then cached, so
 * Context must be set before any event arrives.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using torlaNex.Remoting;
using torlaNex.Remoting.Extension;
using torlaNex.Remoting.Log;
using torlaNex.Remoting.Objects;
using Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions.EntityState;
using torlaNex.Remoting.Extension.Interface;

namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions
{
	/// <summary>
	/// Implements the host's listener contract; every public event method either returns after
	/// logging or ends in a PendingChangesStorage.Add call.
	/// </summary>
	public class ChannelListener : IChannelListener
	{
	    /// <summary>
	    /// Backing fields for the lazy properties below; each is filled on first access and never
	    /// reset, so later changes to Context or its settings do not reach objects already built.
	    /// </summary>
	    private StateEntityFactory _stateEntityFactory;
	    private PendingEntityTransformer _pendingEntityTransformer;
	    private PendingChangesStorage _pendingChangesStorage;
	    private Logger _logger;

        /// <summary>
        /// Source of every service and setting used below; all members except the constructor,
        /// DefaultSettings and Test read it.
        /// </summary>
        public torlaNexContext Context { get; set; }
        /// <summary>
        /// Filled in the constructor. ChannelEntityChanged compares against the
        /// ResourceEntityTypeId default held here, while GetEntityToUpdateFromLink and
        /// ChannelLinkDeleted read the same key from Context.Settings.
        /// </summary>
        public Dictionary<string,string> DefaultSettings { get; }

        public Logger Logger
        {
            get
            {
                if (_logger == null)
                {
                    // The logger gets a lambda rather than the context itself, so it reads
                    // whatever Context holds when it logs.
                    _logger = new Logger(() => Context);
                }

                return _logger;
            }
        }
        public StateEntityFactory StateEntityFactory
        {
            // Captures the model and data services present on first access; the same instance is
            // shared with the transformer and used when building link states.
            get { return _stateEntityFactory ?? (_stateEntityFactory = new StateEntityFactory(Context.ExtensionManager.ModelService, Context.ExtensionManager.DataService)); }
        }

        public PendingEntityTransformer PendingEntityTransformer
        {
            // Shares the cached StateEntityFactory and reads Context through a lambda at use time.
            get { return _pendingEntityTransformer ?? (_pendingEntityTransformer = new PendingEntityTransformer(() => Context, StateEntityFactory)); }
        }

        public PendingChangesStorage PendingChangesStorage
        {
            // IncludedChannelIds is evaluated once here, so the storage receives the channel list
            // as configured at first access; later calls to that property build new lists.
            get { return _pendingChangesStorage ?? (_pendingChangesStorage = new PendingChangesStorage(Context, Logger, PendingEntityTransformer, IncludedChannelIds)); }
        }

        public ChannelListener()
	    {
	        DefaultSettings = new Dictionary<string, string>();
            DefaultSettings["ChannelId"] = "*";
            DefaultSettings["LogLevel"] = "Warning";
            DefaultSettings["ProductEntityTypeId"] = "Product";
            DefaultSettings["ItemEntityTypeIds"] = "Item";
            DefaultSettings["ResourceEntityTypeId"] = "Resource";
        }

	    private List<string> IncludedChannelIds
	    {
	        get
	        {
	            // A missing ChannelId setting counts as "*". For example, " 12, 15 " gives ["12",
	            // "15"], and "*" gives an empty list, meaning all channels. An empty setting gives
	            // one empty entry, which matches no channel id.
	            var rawChannelIds = (Context.Settings.ContainsKey("ChannelId") ? Context.Settings["ChannelId"] : "*").Trim();

	            if (rawChannelIds == "*")
	            {
	                return new List<string>();
	            }

	            return rawChannelIds.Split(',').Select(s => s.Trim()).ToList();
	        }
	    }

	    private bool ChannelIsIncluded(int channelId)
	    {
	        var includedChannelIds = IncludedChannelIds;

	        // The id is compared as its decimal string, so a configured "012" does not match
	        // channel 12.
	        return !includedChannelIds.Any() || includedChannelIds.Contains(channelId.ToString());
	    }

	    public string Test()
		{
			return "ChannelListener is alive";
		}

		public void Publish(int channelId)
	    {
	        if (!ChannelIsIncluded(channelId))
	        {
	            Logger.Information($"Ignoring full publish of channel {channelId}");
	            return;
	        }

	        Logger.Information($"Processing full publish of channel {channelId}");

            var stopWatch = Stopwatch.StartNew();

            // Get all entityTypeIds in the channel and then load in all entity to deduplicate the entities and to prevent queuing up duplicate data into the API
            var entityTypesInChannel = Context.ExtensionManager.ChannelService.GetAllEntityTypesForChannel(channelId);
	        var entitiesInChannel = new Dictionary<int, Entity>();
	        // The key puts the "Channel" entity type first (1 sorts before 0 when descending);
	        // LINQ ordering is stable, so the other types keep the service's order.
	        foreach (var entityTypeId in entityTypesInChannel.OrderByDescending(s => s == "Channel" ? 1 : 0))
	        {
	            foreach (var entity in Extensions.GetEntitiesForChannelAndEntityType(
	                Context.ExtensionManager.ChannelService, Context.ExtensionManager.DataService, channelId, entityTypeId, LoadLevel.DataAndLinks))
	            {
	                // Keying by id keeps one instance of an entity returned under more than one
	                // type; the last loaded instance wins.
	                entitiesInChannel[entity.Id] = entity;
	            }
	        }

	        // Full-publish mode on the transformer is switched on only around this batch and
	        // switched off afterwards.
	        PendingEntityTransformer.SetFullPublish(true);
	        // The whole channel is loaded, so entitiesAreComplete is true: links to entities
	        // outside the dictionary are dropped without asking the channel service for a count.
	        AddEntitiesAndLinksToPendingChanges(channelId, entitiesInChannel, true, true);
            PendingEntityTransformer.SetFullPublish(false);

            Logger.Information($"Publish for channel {channelId} took {stopWatch.Elapsed}.");
        }

	    /// <summary>
	    /// Entities must be keyed by entity id, because links are kept only when their target id is
	    /// a key. For each entity, active outbound links are grouped by link type and one link
	    /// state is built per type. With entitiesAreComplete false, a type that lost links is
	    /// checked against the channel. Example: 3 active links of type X, 2 targets present,
	    /// channel reports 3, so type X is skipped. If the channel reports 2, the 2 links are sent.
	    /// </summary>
	    public void AddEntitiesAndLinksToPendingChanges(int channelId, Dictionary<int, Entity> entities, bool shouldBePersisted, bool entitiesAreComplete)
	    {
	        foreach (var keyValuePair in entities)
	        {
	            var entity = keyValuePair.Value;

	            var entityDataState = CreateEntityDataState(entity);
	            // Link types skipped below simply have no entry, so the storage receives no link
	            // state for them.
	            var entityLinkStateList = new Dictionary<string, ChannelEntityLinkState>();

                // Create a linkState for each linkType
	            foreach (var linkTypeGrouping in entity.OutboundLinks.GroupBy(l => l.LinkType.Id))
	            {
	                // Filter out links to entities not in channel. These could potentially retrigger a reindex 
	                // if the targetentity is enriched in a child channel which would cause issues in live
	                // To missing integrated entities
	                var linksOfThisType = linkTypeGrouping.Where(l => !l.Inactive).ToList();
	                // Inactive links were removed first, so every TargetLink built from validLinks
	                // has Inactive false.
	                var validLinks = linksOfThisType.Where(l => entities.ContainsKey(l.Target.Id)).ToList();

	                if (!entitiesAreComplete && validLinks.Count < linksOfThisType.Count &&
                        Context.ExtensionManager.ChannelService.GetOutboundLinksForEntityAndLinkType(channelId, entity.Id, linkTypeGrouping.Key).Count > validLinks.Count)
	                {
	                    Logger.Information($"The entity {entity.Id} ({entity.EntityType.Id}) had more links of type {linkTypeGrouping.Key} in the channel than what " +
                            $"was sent to {nameof(AddEntitiesAndLinksToPendingChanges)}. " +
                            "Skipping sending links of this link type since they will be sent at another time.");
                        continue;
                    }

	                var entityLinkState = CreateChannelEntityLinkState(channelId, entity.Id,linkTypeGrouping.Key, validLinks);
                    entityLinkStateList[linkTypeGrouping.Key] = entityLinkState;
	            }

                // Data and link states are queued together as a non-delete change;
                // shouldBePersisted is passed through unchanged.
                PendingChangesStorage.Add(entityDataState, entityLinkStateList, channelId, false, shouldBePersisted);
            }
        }

        /// <summary>
        /// FileId comes from the first File-typed field in the entity's field order, and only when
        /// its data is an int. Otherwise, including when no such field exists, it stays null.
        /// </summary>
        private ChannelEntityDataState CreateEntityDataState(Entity entity)
        {
            var stateEntity = StateEntityFactory.Create(entity);
            int? fileId = null;
            var firstFileField = entity.Fields.FirstOrDefault(f => f.FieldType.DataType == DataType.File);
            if (firstFileField?.Data is int)
            {
                fileId = ((int)firstFileField.Data);
            }
            return new ChannelEntityDataState {Entity = stateEntity, FileId = fileId};
        }

        /// <summary>
        /// Common path for single-entity events. It queues the data state with no link states,
        /// always persisted, and passes any deleted links and the link-event flag to the storage.
        /// </summary>
        private void ChannelEntityChanged(int channelId, int entityId, Entity entity, bool isDeleted, IDictionary<string, IList<int>> deletedLinks = null, bool isLinkEvent = false)
        {
            // A null entity means the reload found nothing, so nothing is queued.
            if (entity == null)
            {
                Logger.Information($"Ignoring this event, because PMC first said entity {entityId} was changed but now it turns out it doesn't exist anymore. " +
                         "Awaiting delete event.");
                return;
            }

            if (entity.EntityType.IsLinkEntityType)
            {
                // We handle link entities as if they where a product because this allows us
                // to clean up files that shouldn't be included any more.
                var sourceId = Context.ExtensionManager.DataService.GetLinksForLinkEntity(entityId).FirstOrDefault()?.Source?.Id;
                if (sourceId.HasValue)
                {
                    entity = Context.ExtensionManager.DataService.GetEntity(sourceId.Value, LoadLevel.DataOnly);
                }
            }
            else if (entity.EntityType.Id == DefaultSettings["ResourceEntityTypeId"])
            {
                var field = entity.GetField("ResourceFileId");
                // Resources whose ResourceFileId field is missing or empty are not queued.
                if (field == null || field.Data == null)
                {
                    Logger.Information($"Ignoring this event because entity {entityId} is a resource that is missing its media.");
                    return;
                }
            }

            var channelEntityDataState = CreateEntityDataState(entity);

            PendingChangesStorage.Add(channelEntityDataState, null, channelId, isDeleted, 
                true, deletedLinks, isLinkEvent);
        }

        private ChannelEntityLinkState CreateChannelEntityLinkState(int channelId, int entityId, string linkTypeId, List<Link> outboundLinks)
        {
            // Link entities that are already loaded are reused. ToDictionary throws if two
            // outbound links share one link entity id.
            var loadedLinkEntities = outboundLinks
                .Where(ol => ol.LinkEntity != null &&
                             ol.LinkEntity.LoadLevel != LoadLevel.Shallow)
                .Select(ol => ol.LinkEntity)
                .ToDictionary(e => e.Id, e => e);

            // Shallow link entities lack field data, so their ids are collected and loaded below
            // in chunks with data only.
            var loadLinkEntityIds = outboundLinks
                .Where(ol => ol.LinkEntity != null &&
                             ol.LinkEntity.LoadLevel == LoadLevel.Shallow)
                .Select(ol => ol.LinkEntity.Id)
                .ToList();

            if (loadLinkEntityIds.Any())
            {
                foreach (var entity in Extensions.GetChunkedEntities(Context.ExtensionManager.DataService, loadLinkEntityIds, LoadLevel.DataOnly))
                {
                    // Add throws if a loaded id is already a key.
                    loadedLinkEntities.Add(entity.Id, entity);
                }
            }

            var entityState = new ChannelEntityLinkState
            {
                ChannelId = channelId,
                EntityId = entityId,
                LinkTypeId = linkTypeId,
                TargetLinks = outboundLinks.Select(ol =>
                {
                    // LinkEntity stays null when the link has none or the chunked load did not
                    // return it.
                    return new TargetLink
                    {
                        Index = ol.Index,
                        Inactive = ol.Inactive,
                        LinkEntity = ol.LinkEntity != null && loadedLinkEntities.ContainsKey(ol.LinkEntity.Id)
                            ? StateEntityFactory.Create(loadedLinkEntities[ol.LinkEntity.Id])
                            : null,
                        TargetEntityId = ol.Target.Id
                    };
                }).ToList()
            };
            return entityState;
        }

        /// <summary>
        /// A link event becomes a data change of one side of the link, chosen by
        /// GetEntityToUpdateFromLink, flagged as a link event with no deleted links.
        /// </summary>
        private void ChannelLinkChanged(int channelId, int sourceEntityId, int targetEntityId, string linkTypeId)
        {
            var entityToUpdate = GetEntityToUpdateFromLink(linkTypeId, sourceEntityId, targetEntityId);

            ChannelEntityChanged(channelId, entityToUpdate, Context.ExtensionManager.DataService.GetEntity(entityToUpdate, LoadLevel.DataOnly), false, null, true);
        }

        /// <summary>
        /// Determines which entity in the link we want to send to Episerver.
        /// </summary>
        private int GetEntityToUpdateFromLink(string linkTypeId, int sourceEntityId, int targetEntityId)
	    {
	        // Returns the target when the source type is ChannelNode and the target type is not,
	        // or when the target type is the configured resource type; otherwise it returns the
	        // source. Examples: ChannelNode→Product gives the product, Product→Item gives the
	        // product, Product→Resource gives the resource.
	        var linkType = Context.ExtensionManager.ModelService.GetLinkType(linkTypeId);

	        if ((linkType.SourceEntityTypeId == "ChannelNode" && linkType.TargetEntityTypeId != "ChannelNode") ||
	            linkType.TargetEntityTypeId == Context.Settings["ResourceEntityTypeId"])
	        {
	            // We always sends the target entity when a link is updated when 
	            // the target entity type is not a channel entity type or a Resource
	            return targetEntityId;
	        }

	        return sourceEntityId;
	    }

	    private void AddAllChildrenAndSelfToQueue(int channelId, int entityId)
	    {
	        // Only the structure entry for this exact channel and entity is used.
	        var structureEntity = Context.ExtensionManager.ChannelService.GetAllStructureEntitiesForEntityInChannel(channelId, entityId).FirstOrDefault(x => x.ChannelId == channelId && x.EntityId == entityId);
	        if (structureEntity == null)
	        {
	            // With no structure entry, the entity is queued alone. An error is logged only if
	            // the entity still exists; if it does not, ChannelEntityChanged logs and returns.
	            var entity = Context.ExtensionManager.DataService.GetEntity(entityId, LoadLevel.DataOnly);
                if (entity != null)
                {
                    Logger.Error($"The entity {entityId} did not have a channel structure in channel {channelId}. You might need to manually synchronize the channel.");
                }

                ChannelEntityChanged(channelId, entityId, entity, false);
            }
	        else
	        {
	            var path = structureEntity.Path;
	            // The path is normalised to end with "/" before querying the structure entities
	            // under it.
	            if (!path.EndsWith("/"))
	            {
	                path += "/";
	            }
	            var entityIdsInChild = Context.ExtensionManager.ChannelService.GetAllChannelStructureEntitiesFromPath(path).Select(x => x.EntityId).Distinct().ToList();
	            // The entity itself is added in case the path query did not return it.
	            if (!entityIdsInChild.Contains(entityId))
	            {
	                entityIdsInChild.Add(entityId);
	            }

	            var entitiesToAdd =
	                Extensions.GetChunkedEntities(Context.ExtensionManager.DataService, entityIdsInChild, LoadLevel.DataAndLinks).ToDictionary(e => e.Id, e => e);

	            // Only a subtree is loaded, so entitiesAreComplete is false: link types pointing
	            // outside it are checked against the channel and may be skipped.
	            AddEntitiesAndLinksToPendingChanges(channelId, entitiesToAdd, true, false);
	        }

	        Logger.Information($"AddAllChildrenAndSelfToQueue entity {entityId}");
        }

	    public void ChannelEntityAdded(int channelId, int entityId)
        {
            if (!ChannelIsIncluded(channelId))
            {
                Logger.Information($"Ignoring ChannelEntityAdded event for entity {entityId} in channel {channelId}");
                return;
            }

            AddAllChildrenAndSelfToQueue(channelId, entityId);
        }

        public void ChannelEntityUpdated(int channelId, int entityId, string data)
        {
            if (!ChannelIsIncluded(channelId))
            {
                Logger.Information($"Ignoring entity {entityId} updated in channel {channelId}");
                return;
            }

            // Data is read as a comma-separated list of changed field names, for example "Name,
            // Description".
            var dataFields = data.Split(',').Select(s => s.Trim()).ToList();
            var touchFields = Context.Settings.ContainsKey("CommaSeparatedTouchFields") ?
                Context.Settings["CommaSeparatedTouchFields"].Split(',').Select(s => s.Trim()).ToList() :
                new List<string>();

            // If the updated field was in the list of fields to trigger a recursive sync packet for, add the complete structure to queue.
            if (dataFields.Any(f => touchFields.Any(t => string.Equals(t, f, StringComparison.InvariantCultureIgnoreCase))))
            {
                AddAllChildrenAndSelfToQueue(channelId, entityId);
            }
            else
            {
                // Ignore the data update event if only ignored fields were updated
                var ignoreFields = StateEntityFactory.GetFieldNamesToIgnore();
                // The event is dropped only when every changed field is on the factory's ignore
                // list.
                if (dataFields.All(f => ignoreFields.Contains(f)))
                {
                    Logger.Information($"Ignoring ChannelEntityUpdated event for entity {entityId} in channel {channelId} because of ignore fields configuration.");
                    return;
                }
            }

            ChannelEntityChanged(channelId, entityId, Context.ExtensionManager.DataService.GetEntity(entityId, LoadLevel.DataOnly), false);
        }

        public void ChannelEntityDeleted(int channelId, Entity deletedEntity)
        {
            if (!ChannelIsIncluded(channelId))
            {
                Logger.Information($"Ignoring ChannelEntityDeleted event for entity {deletedEntity.Id} in channel {channelId}");
                return;
            }

		    // Deleted links are grouped by link type, each holding the source ids of the entity's
		    // inbound links.
		    var deletedLinks = deletedEntity.InboundLinks.GroupBy(x => x.LinkType.Id)
		        .ToDictionary(x => x.Key, y => (IList<int>)y.Select(z => z.Source.Id).ToList());
            ChannelEntityChanged(channelId, deletedEntity.Id, deletedEntity, true, deletedLinks);
        }

        public void ChannelEntityFieldSetUpdated(int channelId, int entityId, string fieldSetId)
        {
            if (!ChannelIsIncluded(channelId))
            {
                Logger.Information($"Ignoring ChannelEntityFieldSetUpdated event for entity {entityId} in channel {channelId}");
                return;
            }

            // Field-set and specification-field events reload the entity with data only and queue
            // it; the field set id or field name is not used.
            var entity = Context.ExtensionManager.DataService.GetEntity(entityId, LoadLevel.DataOnly);
            ChannelEntityChanged(channelId, entityId, entity, false);
        }

        public void ChannelEntitySpecificationFieldAdded(int channelId, int entityId, string fieldName)
        {
            if (!ChannelIsIncluded(channelId))
            {
                Logger.Information($"Ignoring ChannelEntitySpecificationFieldAdded event for entity {entityId} in channel {channelId}");
                return;
            }

            var entity = Context.ExtensionManager.DataService.GetEntity(entityId, LoadLevel.DataOnly);
            ChannelEntityChanged(channelId, entityId, entity, false);
        }

        public void ChannelEntitySpecificationFieldUpdated(int channelId, int entityId, string fieldName)
        {
            if (!ChannelIsIncluded(channelId))
            {
                Logger.Information($"Ignoring ChannelEntitySpecificationFieldUpdated event for entity {entityId} in channel {channelId}");
                return;
            }

            var entity = Context.ExtensionManager.DataService.GetEntity(entityId, LoadLevel.DataOnly);
            ChannelEntityChanged(channelId, entityId, entity, false);
        }

        public void ChannelLinkAdded(int channelId, int sourceEntityId, int targetEntityId, string linkTypeId, int? linkEntityId)
        {
            if (!ChannelIsIncluded(channelId))
            {
                Logger.Information($"Ignoring ChannelLinkAdded event for link type {linkTypeId} added between source {sourceEntityId} and target {targetEntityId} in channel {channelId}");
                return;
            }

            ChannelLinkChanged(channelId, sourceEntityId, targetEntityId, linkTypeId);
        }

        public void ChannelLinkDeleted(int channelId, int sourceEntityId, int targetEntityId, string linkTypeId, int? linkEntityId)
        {
            if (!ChannelIsIncluded(channelId))
            {
                Logger.Information($"Ignoring ChannelLinkDeleted event for link type {linkTypeId} deleted between source {sourceEntityId} and target {targetEntityId} in channel {channelId}");
                return;
            }

            // The same side rule as added and updated links picks the entity to send.
            var entityToUpdate = GetEntityToUpdateFromLink(linkTypeId, sourceEntityId, targetEntityId);
            var entity = Context.ExtensionManager.DataService.GetEntity(entityToUpdate, LoadLevel.DataOnly);

            // Example: a deleted link Product 10→Resource 20 updates entity 20, so linkedTo is 10.
            var linkedTo = (entityToUpdate == sourceEntityId) ? targetEntityId : sourceEntityId;

            IDictionary<string, IList<int>> deletedLinks = null;
            if (entity != null && entity.EntityType.Id == Context.Settings["ResourceEntityTypeId"])
            {
                // A deleted link is recorded only when the updated entity is a resource: the link
                // type maps to the id of the other side, for example {linkType: [10]}.
                deletedLinks = new Dictionary<string, IList<int>> {{linkTypeId, new List<int> {linkedTo}}};
            }

            ChannelEntityChanged(channelId, entityToUpdate, entity, false, deletedLinks, true);
        }


        public void ChannelLinkUpdated(int channelId, int sourceEntityId, int targetEntityId, string linkTypeId, int? linkEntityId)
        {
            if (!ChannelIsIncluded(channelId))
            {
                Logger.Information($"Ignoring ChannelLinkUpdated event for link type {linkTypeId} updated between source {sourceEntityId} and target {targetEntityId} in channel {channelId}");
                return;
            }

            // If the target entity is not in the channel, ignore this event.
            if (!Context.ExtensionManager.ChannelService.EntityExistsInChannel(channelId, targetEntityId))
            {
                return;
            }

            ChannelLinkChanged(channelId, sourceEntityId, targetEntityId, linkTypeId);
        }

        public void UnPublish(int channelId)
        {
            // UnPublish, AssortmentCopiedInChannel and Synchronize only log; they queue nothing.
            Logger.Information("Ignoring UnPublish event.");
        }

	    public void AssortmentCopiedInChannel(int channelId, int assortmentId, int targetId, string targetType)
	    {
	        Logger.Information("Ignoring AssortmentCopiedInChannel event.");
        }

        public void Synchronize(int channelId)
	    {
	        Logger.Information("Ignoring Synchronize event.");
	    }
	}
}
