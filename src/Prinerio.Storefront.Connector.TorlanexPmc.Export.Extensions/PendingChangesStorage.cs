/*
 * Queues entity changes as connector state rows, one row per channel and transfer key, updating a
 * row in place when the same key changes again. The constructor loads the extension's existing
 * rows, deletes empty or keyless ones and indexes the rest by channel and transfer key. Add merges
 * each event into an in-memory PendingEntityChange keyed by channel and entity, asks
 * PendingEntityTransformer for the resulting DataTransferEntity items, and Persist writes each one
 * by update or insert. Both dictionaries are in-memory state shared by Add and Persist for the
 * object's lifetime.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::torlaNex.Remoting.Extension;
    using global::torlaNex.Remoting.Objects;

    using Newtonsoft.Json;

    using ChannelEntityDataState = EntityState.ChannelEntityDataState;
    using ChannelEntityLinkState = EntityState.ChannelEntityLinkState;
    using DataTransferEntity = Messaging.DataTransferEntity;

    public class PendingChangesStorage
    {
        private readonly torlaNexContext context;

        private readonly Logger logger;

        private readonly PendingEntityTransformer pendingEntityTransformer;

        /// <summary>
        /// Rows already in storage, keyed 'channelId_transferKey'; Persist updates a row found here
        /// instead of inserting a new one.
        /// </summary>
        private readonly Dictionary<string, ConnectorState> connectorState;

        /// <summary>
        /// Merged changes keyed 'channelId_entityId'; nothing here removes entries, so each later
        /// event for the same entity and channel builds on the earlier ones.
        /// </summary>
        private readonly Dictionary<string, PendingEntityChange> pendingChanges;

        public PendingChangesStorage(
            torlaNexContext context,
            Logger logger,
            PendingEntityTransformer pendingEntityTransformer,
            List<string> includedChannels)
        {
            this.context = context;
            this.logger = logger;
            this.pendingEntityTransformer = pendingEntityTransformer;
            this.pendingChanges = new Dictionary<string, PendingEntityChange>();
            this.connectorState = new Dictionary<string, ConnectorState>();

            // Rows with null Data carry nothing to send and are deleted; rows whose payload has no
            // TransferKey cannot be matched by Persist and are deleted too.
            foreach (var cs in this.GetAllConnectorState(includedChannels))
            {
                if (cs.Data == null)
                {
                    this.context.ExtensionManager.UtilityService.DeleteConnectorState(cs.Id);
                }
                else
                {
                    // Data that is not valid JSON makes DeserializeObject throw, which ends the
                    // constructor.
                    var dte = JsonConvert.DeserializeObject<DataTransferEntity>(cs.Data);
                    if (string.IsNullOrEmpty(dte.TransferKey))
                    {
                        this.context.ExtensionManager.UtilityService.DeleteConnectorState(cs.Id);
                    }
                    else
                    {
                        // Keyed "channelId_transferKey", the same form Persist looks up, so later
                        // changes update this row instead of adding a new one. The Data field is
                        // cleared in memory only, so each later change overwrites the whole
                        // payload. When two rows share a key, the older row is deleted and the newer kept.
                        var key = $"{dte.ChannelId}_{dte.TransferKey}";
                        if (this.connectorState.ContainsKey(key))
                        {
                            this.context.ExtensionManager.UtilityService.DeleteConnectorState(this.connectorState[key].Id);
                        }

                        this.connectorState[key] = cs;
                        cs.Data = null;
                    }
                }
            }
        }

        /// <summary>
        /// Records one event for an entity in a channel and immediately persists the resulting
        /// change set. Either channelEntityDataState or a non-empty channelEntityLinkStates must be
        /// given, since the entity id is taken from one of them.
        /// </summary>
        public void Add(
            ChannelEntityDataState channelEntityDataState,
            IDictionary<string, ChannelEntityLinkState> channelEntityLinkStates,
            int channelId,
            bool deletedInChannel,
            bool shouldBePersisted,
            IDictionary<string, IList<int>> deletedLinks = null,
            bool isTriggeredFromLinkEvent = false)
        {
            // The data state's entity id is used when present, otherwise the first link state's
            // EntityId; a non-null data state must have Entity set.
            var entityId = channelEntityDataState?.Entity.EntityId
                           ?? channelEntityLinkStates.First().Value.EntityId;
            // shouldBePersisted overwrites the flag on a reused change, so the latest call decides
            // it.
            var pendingEntityChange = this.GetOrCreatePendingEntityChange(channelId, entityId, shouldBePersisted);

            if (channelEntityDataState != null)
            {
                //// Discovered entity, load channel. Removed entity, remove channel.
                var removeFromChannels = new List<int>();
                if (deletedInChannel)
                {
                    removeFromChannels.Add(channelId);
                }

                var channels = new List<int> { channelId };

                // Example: an existing change with channels [1,2] and removed [2] plus a
                // non-deleting event for channel 2 gives channels [1,2] and removed []; a deleting
                // event for channel 3 instead gives channels [1,2,3] and removed [2,3].
                if (pendingEntityChange.Data != null)
                {
                    channels = pendingEntityChange.Data.Channels.Concat(channels).Distinct().ToList();
                    removeFromChannels = pendingEntityChange.Data.RemovedFromChannels.Concat(removeFromChannels)
                        .Distinct().ToList();
                }

                // Another event just deleted this entity in another channel so this needs to be removed now
                if (!deletedInChannel && removeFromChannels.Contains(channelId))
                {
                    removeFromChannels.Remove(channelId);
                }

                // Data is replaced as a whole, so DataState and IsTriggeredFromLinkEvent reflect
                // only the latest data event, while the channel lists carry over through the merge
                // above.
                pendingEntityChange.Data = new EntityState.ChannelEntityState
                                               {
                                                   DataState = channelEntityDataState,
                                                   Channels = channels,
                                                   RemovedFromChannels = removeFromChannels,
                                                   IsTriggeredFromLinkEvent = isTriggeredFromLinkEvent
                                               };
            }

            // Link states accumulate per channel; one with the same key as an earlier state
            // replaces it, and all other keys are kept.
            if (channelEntityLinkStates != null)
            {
                foreach (var linkState in channelEntityLinkStates)
                {
                    if (!pendingEntityChange.OutboundLinksPerChannel.ContainsKey(channelId))
                    {
                        pendingEntityChange.OutboundLinksPerChannel.Add(
                            channelId,
                            new Dictionary<string, ChannelEntityLinkState>());
                    }

                    pendingEntityChange.OutboundLinksPerChannel[channelId][linkState.Key] = linkState.Value;
                }
            }

            // DeletedLinks is overwritten on every call, null included, so only the latest call's
            // deleted links reach the transformer.
            pendingEntityChange.DeletedLinks = deletedLinks;

            // The transformer receives the whole merged change for this entity and channel, not
            // only this event's part.
            var dataTransferEntities = this.pendingEntityTransformer.ToChangeSet(pendingEntityChange).ToList();
            if (dataTransferEntities.Count > 0)
            {
                this.Persist(dataTransferEntities);
            }

            // Logged even when the change set is empty and nothing was persisted.
            this.logger.Information($"changeset with {dataTransferEntities.Count} items was generated.");
        }

        private PendingEntityChange GetOrCreatePendingEntityChange(
            int channelId,
            int entityId,
            bool shouldBePersisted)
        {
            // Example: entity 7 in channels 1 and 2 gets the separate keys '1_7' and '2_7', so its
            // changes in each channel merge independently.
            var key = $"{channelId}_{entityId}";
            if (!this.pendingChanges.ContainsKey(key))
            {
                this.logger.Verbose(
                    $"No pending change exists for {entityId}, creating one. Should be persisted: {shouldBePersisted}");
                // ChangeDateUtc is set only here, so it keeps the time of the first event; reuse
                // does not refresh it.
                var pec = new PendingEntityChange
                              {
                                  EntityId = entityId,
                                  ChangeDateUtc = DateTime.UtcNow,
                                  OutboundLinksPerChannel = new Dictionary<int, IDictionary<string, ChannelEntityLinkState>>(),
                                  Data = null,
                                  ShouldBePersisted = shouldBePersisted
                              };
                this.pendingChanges.Add(key, pec);
                return pec;
            }

            this.logger.Verbose(
                $"A previous pending change exists for {entityId}, reusing. Should be persisted: {shouldBePersisted}");
            var existingPec = this.pendingChanges[key];
            existingPec.ShouldBePersisted = shouldBePersisted;
            return existingPec;
        }

        /// <summary>
        /// A failed write is logged and the loop moves on, so one failure does not stop the
        /// remaining items.
        /// </summary>
        private void Persist(IEnumerable<DataTransferEntity> dataTransferEntities)
        {
            foreach (var transferEntity in dataTransferEntities)
            {
                bool doUpdate = false;
                var cs = new ConnectorState();
                // A found row is updated in place with a refreshed Modified time and a new
                // payload.
                if (this.connectorState.ContainsKey($"{transferEntity.ChannelId}_{transferEntity.TransferKey}"))
                {
                    doUpdate = true;
                    cs = this.connectorState[$"{transferEntity.ChannelId}_{transferEntity.TransferKey}"];
                    cs.Modified = DateTime.UtcNow;
                }
                else
                {
                    // New rows go under the connector id 'extensionId_channelId', the same form
                    // GetAllConnectorState reads back for included channels.
                    cs.ConnectorId = $"{this.context.ExtensionId}_{transferEntity.ChannelId}";
                    cs.Created = cs.Modified = DateTime.UtcNow;
                }

                // The whole transfer entity becomes the payload, replacing any earlier payload for
                // this key.
                cs.Data = JsonConvert.SerializeObject(transferEntity);
                try
                {
                    if (doUpdate)
                    {
                        this.context.ExtensionManager.UtilityService.UpdateConnectorState(cs);
                    }
                    else
                    {
                        // The row returned by AddConnectorState is cached, so the next change for
                        // this key updates it; if the add throws, nothing is cached and the next
                        // change tries to insert again.
                        cs = this.context.ExtensionManager.UtilityService.AddConnectorState(cs);
                        this.connectorState.Add($"{transferEntity.ChannelId}_{transferEntity.TransferKey}", cs);
                    }

                    this.logger.Debug($"Change to {transferEntity.EntityId} was persisted to queue");
                }
                catch (Exception e)
                {
                    this.logger.Error(
                        $"Error occured while persisting change to connector state for entity {transferEntity.EntityId}",
                        e);
                }
            }
        }

        /// <summary>
        /// With no included channels, reads every row whose connector id starts with the extension
        /// id; otherwise reads each 'extensionId_channel' connector in turn. Rows are ordered
        /// oldest first by Modified, or by Created when Modified is unset, within each query.
        /// </summary>
        private IEnumerable<ConnectorState> GetAllConnectorState(IReadOnlyCollection<string> includedChannels)
        {
            if (!includedChannels.Any())
            {
                foreach (var connectorState in this.context.ExtensionManager.UtilityService.GetAllConnectorStates()
                    .Where(cs => cs.ConnectorId.StartsWith(this.context.ExtensionId)).OrderBy(cs => this.Coalesce(cs.Modified, cs.Created)))
                {
                    yield return connectorState;
                }
            }
            else
            {
                foreach (var channel in includedChannels)
                {
                    foreach (var connectorState in this.context.ExtensionManager.UtilityService.GetAllConnectorStatesForConnector(this.context.ExtensionId + "_" + channel)
                        .Where(cs => cs.ConnectorId.StartsWith(this.context.ExtensionId)).OrderBy(cs => this.Coalesce(cs.Modified, cs.Created)))
                    {
                        yield return connectorState;
                    }
                }
            }
        }

        /// <summary>
        /// DateTime.MinValue counts as unset, so a row never modified sorts by its Created time.
        /// </summary>
        private DateTime Coalesce(DateTime dt1, DateTime dt2)
        {
            if (dt1 == DateTime.MinValue)
            {
                return dt2;
            }

            return dt1;
        }
    }
}
