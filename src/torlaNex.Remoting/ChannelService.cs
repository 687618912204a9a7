using torlaNex.Remoting.Connect;
using torlaNex.Remoting.Dto;
using torlaNex.Remoting.Objects;
using torlaNex.Remoting.Proxy;
using torlaNex.Remoting.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace torlaNex.Remoting
{
    /// <summary>
    /// Client-side facade over ChannelServiceProxy. Calls that return entities or links go through
    /// DtoFactory, using the current model types from the manager. All other results come straight
    /// from the proxy.
    /// </summary>
    public class ChannelService : IChannelService
    {
        /// <summary>
        /// Used only to reach ModelService and DataService for the type lists that DTO mapping
        /// needs.
        /// </summary>
        private readonly RemoteManager manager;
        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelService"/> class.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        /// <param name="manager">The manager.</param>
        internal ChannelService(Binding binding, EndpointAddress remoteAddress, RemoteManager manager)
        {

            // The proxy is created once per service and reused for every call, so all calls share
            // this binding and address.
            this.Proxy = new ChannelServiceProxy(binding, remoteAddress);
            this.manager = manager;
        }


        internal ChannelServiceProxy Proxy { get; }

        /// <summary>
        /// Publishes the channel.
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <returns></returns>
        public Entity PublishChannel(int channelId)
        {
            DtoEntity dtoEntity = this.Proxy.PublishChannel(channelId);
            // A null result from the server passes through as null. The model lookups are not made
            // in that case.
            if (dtoEntity == null)
            {
                return null;
            }

            // The full entity type and link type lists are fetched on every call and passed to the
            // mapper. A single publish therefore makes two further model lookups besides the
            // publish call itself.
            return DtoFactory.EntityFromDto(dtoEntity, manager.ModelService.GetAllEntityTypes(), manager.ModelService.GetAllLinkTypes());
        }

        /// <summary>
        /// Unpublishes the channel.
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <returns></returns>
        public Entity UnPublishChannel(int channelId)
        {
            var dto = this.Proxy.UnPublishChannel(channelId);
            if (dto == null)
            {
                return null;
            }

            return DtoFactory.EntityFromDto(dto, manager.ModelService.GetAllEntityTypes(), manager.ModelService.GetAllLinkTypes());
        }

        /// <summary>
        /// Gets the channel structure.
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <returns>
        /// The decompressed channel structure.
        /// </returns>
        public string GetChannelStructure(int channelId)
        {
            var utf8Array = this.Proxy.GetChannelStructure(channelId);

            // The proxy returns the structure as a compressed byte array. It is turned into a
            // string here, so callers never see the raw bytes.
            return Utility.Decompress(utf8Array);
        }

        /// <summary>
        /// Syncs a copied assortment with the channel. Only needed to be called manually when a copy is performed on a
        /// published Assortment. 
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <param name="assortmentId">The assortment id.</param>
        /// <param name="targetId">The target id.</param>
        /// <param name="targetType">Type of the target.</param>
        public void AssortmentCopiedInChannel(int channelId, int assortmentId, int targetId, string targetType)
        {
            this.Proxy.AssortmentCopiedInChannel(channelId, assortmentId, targetId, targetType);
        }

        /// <summary>
        /// Get all Entities for specific node. 
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <param name="nodeEntityId">The node entity id.</param>
        /// <returns>
        /// All entities for the node.
        /// </returns>
        public List<Entity> GetEntitiesForNode(int channelId, int nodeEntityId)
        {
            List<DtoEntity> dtoEntities = this.Proxy.GetEntitiesForNode(channelId, nodeEntityId);

            // A null list from the server becomes an empty list, so callers can iterate without a
            // null check. The model lookups are not made when there is nothing to map.
            if (dtoEntities == null)
            {
                return new List<Entity>();
            }

            return DtoFactory.EntitiesFromDtos(dtoEntities, manager.ModelService.GetAllEntityTypes(), manager.ModelService.GetAllLinkTypes());
        }


        /// <summary>
        /// Gets the channel structures for entity.
        /// </summary>
        /// <param name="entityId">The entity id.</param>
        /// <returns></returns>
        public List<ChannelStructure> GetChannelStructuresForEntity(int entityId)
        {
            return this.Proxy.GetChannelStructuresForEntity(entityId);
        }

        /// <summary>
        /// Gets all channel structure entities for a type. 
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <param name="type">The type for the entity to find.</param>
        /// <returns></returns>
        public List<StructureEntity> GetAllChannelStructureEntitiesForType(int channelId, string type)
        {
            return this.Proxy.GetAllChannelStructureEntitiesForType(channelId, type);
        }

        /// <summary>
        /// Gets all channel structure entities for type paged. 
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <param name="type">The type for the entity to find.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <returns></returns>
        public List<StructureEntity> GetAllChannelStructureEntitiesForTypePaged(int channelId, string type, int pageNumber, int pageSize)
        {
            return this.Proxy.GetAllChannelStructureEntitiesForTypePaged(channelId, type, pageNumber, pageSize);
        }

        /// <summary>
        /// Gets all channel structure entities for a type. 
        /// This method takes into account the Language set for representing For the specified data.
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <param name="type">Type of the.</param>
        /// <param name="dataLanguage">The CultureInfo data language.</param>
        /// <returns></returns>
        public List<StructureEntity> GetAllChannelStructureEntitiesForTypeAndLanguage(int channelId, string type, System.Globalization.CultureInfo dataLanguage)
        {
            // The culture is reduced to a name before the call. Only that name crosses the wire,
            // not the CultureInfo object.
            return this.Proxy.GetAllChannelStructureEntitiesForTypeAndLanguage(channelId, type, DtoFactory.NameFromCultureInfo(dataLanguage));
        }

        /// <summary>
        /// Gets the channel structure entity for entity in channel.
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <param name="entityId">The entity id.</param>
        /// <returns></returns>
        public List<StructureEntity> GetAllStructureEntitiesForEntityInChannel(int channelId, int entityId)
        {
            return this.Proxy.GetAllStructureEntitiesForEntityInChannel(channelId, entityId);
        }

        /// <summary>
        /// Gets the channel structure entity for entity with parent in channel.
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <param name="entityId">The entity id.</param>
        /// <param name="parentId">The parent id.</param>
        /// <returns></returns>
        public List<StructureEntity> GetAllStructureEntitiesForEntityWithParentInChannel(int channelId, int entityId, int parentId)
        {
            return this.Proxy.GetAllStructureEntitiesForEntityWithParentInChannel(channelId, entityId, parentId);
        }

        /// <summary>
        /// Gets all channel structure entities for type from path. 
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="type">The type for the entity to find.</param>
        /// <returns></returns>
        public List<StructureEntity> GetAllChannelStructureEntitiesForTypeFromPath(string path, string type)
        {
            return this.Proxy.GetAllChannelStructureEntitiesForTypeFromPath(path, type);
        }

        /// <summary>
        /// Gets all entities for channel structure type in path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public List<StructureEntity> GetAllChannelStructureEntitiesForTypeInPath(string path, string type)
        {
            return this.Proxy.GetAllChannelStructureEntitiesForTypeInPath(path, type);
        }

        /// <summary>
        /// Gets all channel structure entities from path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        public List<StructureEntity> GetAllChannelStructureEntitiesFromPath(string path)
        {
            return this.Proxy.GetAllChannelStructureEntitiesFromPath(path);

        }

        /// <summary>
        /// Gets all entities from path. 
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="entityId">The entity id.</param>
        /// <returns></returns>
        public List<StructureEntity> GetChannelStructureChildrenFromPath(int entityId, string path)
        {
            return this.Proxy.GetChannelStructureChildrenFromPath(entityId, path);
        }

        /// <summary>
        /// Gets a node (item entity) an Entity belongs to.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="channelId"></param>
        /// <returns></returns>
        public StructureEntity GetClosestNodeInPath(string path, int channelId)
        {
            return this.Proxy.GetClosestNodeInPath(path, channelId);
        }

        public bool EntityExistsInAnyChannel(int entityId)
        {
            return Proxy.EntityExistsInAnyChannel(entityId);
        }

        /// <summary>
        /// Gets the connector event sessions for channel.
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <returns></returns>
        public List<ConnectorEventSession> GetConnectorEventSessionsForChannel(int channelId, DateTime? fromDate = null, DateTime? toDate = null, ConnectorEventType? connectorEventType = null)
        {
            // The date range and event type are optional. Null values are passed to the proxy
            // unchanged rather than being replaced with defaults here.
            return this.Proxy.GetConnectorEventSessionsForChannel(channelId, fromDate, toDate, connectorEventType);
        }

        /// <summary>
        /// Gets the ongoing connector event sessions.
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <param name="connectorId">The connector id.</param>
        /// <returns></returns>
        public List<ConnectorEventSession> GetOngoingConnectorEventSessions(int? channelId, string connectorId)
        {
            // A null channelId is forwarded as is. This method applies no default of its own.
            return this.Proxy.GetOngoingConnectorEventSessions(channelId, connectorId);
        }

        /// <summary>
        /// Gets the latest session of type.
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <param name="connectorId">The connector id.</param>
        /// <param name="eventType">Type of the event.</param>
        /// <returns></returns>
        public ConnectorEventSession GetLatestSessionOfType(int? channelId, string connectorId, ConnectorEventType eventType)
        {
            return this.Proxy.GetLatestSessionOfType(channelId, connectorId, eventType);
        }

        /// <summary>
        /// Gets the connector event error sessions.
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <param name="connectorId">The connector id.</param>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <returns></returns>
        public List<ConnectorEventSession> GetConnectorEventErrorSessions(int? channelId, string connectorId, DateTime? fromDate = null, DateTime? toDate = null)
        {
            return this.Proxy.GetConnectorEventErrorSessions(channelId, connectorId, fromDate, toDate);
        }

        /// <summary>
        /// Gets the connector event sessions.
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <param name="connectorId">The connector id.</param>
        /// <param name="sessionId">The session id.</param>
        /// <param name="isError">The is error.</param>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <param name="connectorEventType">Type of the connector event.</param>
        /// <returns></returns>
        public List<ConnectorEventSession> GetConnectorEventSessions(int? channelId, string connectorId, Guid? sessionId, bool? isError, DateTime? fromDate, DateTime? toDate, ConnectorEventType? connectorEventType)
        {
            // All filters are nullable and forwarded unchanged. Any filtering or defaults are
            // decided by the proxy or the server.
            return this.Proxy.GetConnectorEventSessions(channelId, connectorId, sessionId, isError, fromDate, toDate, connectorEventType);
        }

        public List<int> GetChannelsForEntity(int entityId)
        {
            return this.Proxy.GetChannelsForEntity(entityId);
        }

        public List<Entity> GetEntitiesForChannelAndEntityType(int channelId, string entityTypeId)
        {
            List<DtoEntity> dtoEntities = this.Proxy.GetEntitiesForChannelAndEntityType(channelId, entityTypeId);

            // Same rule as GetEntitiesForNode: null maps to an empty list, and the type lookups
            // run only when there are DTOs.
            if (dtoEntities == null)
            {
                return new List<Entity>();
            }

            return DtoFactory.EntitiesFromDtos(dtoEntities, manager.ModelService.GetAllEntityTypes(), manager.ModelService.GetAllLinkTypes());
        }

        public List<int> GetEntityIdsForChannelAndEntityType(int channelId, string entityTypeId)
        {
            return this.Proxy.GetEntityIdsForChannelAndEntityType(channelId, entityTypeId);
        }

        public List<Link> GetInboundLinksForEntityAndLinkType(int channelId, int entityId, string linkTypeId)
        {
            List<DtoLink> dtoLinks = this.Proxy.GetInboundLinksForEntityAndLinkType(channelId, entityId, linkTypeId);

            // Null maps to an empty list, and the type lists are fetched only when there are links
            // to convert.
            if (dtoLinks == null)
            {
                return new List<Link>();
            }

            // LinksFromDtos takes link types first and entity types second, the reverse of
            // EntitiesFromDtos. Keep this order when adding link calls.
            return DtoFactory.LinksFromDtos(dtoLinks, manager.ModelService.GetAllLinkTypes(), manager.ModelService.GetAllEntityTypes());
        }

        public List<Link> GetInboundLinksForEntity(int channelId, int entityId)
        {
            List<DtoLink> dtoLinks = this.Proxy.GetInboundLinksForEntity(channelId, entityId);

            // Null maps to an empty list, and the type lists are fetched only when there are links
            // to convert.
            if (dtoLinks == null)
            {
                return new List<Link>();
            }

            return DtoFactory.LinksFromDtos(dtoLinks, manager.ModelService.GetAllLinkTypes(), manager.ModelService.GetAllEntityTypes());
        }

        public List<Link> GetOutboundLinksForEntityAndLinkType(int channelId, int entityId, string linkTypeId)
        {
            List<DtoLink> dtoLinks = this.Proxy.GetOutboundLinksForEntityAndLinkType(channelId, entityId, linkTypeId);

            // Null maps to an empty list, and the type lists are fetched only when there are links
            // to convert.
            if (dtoLinks == null)
            {
                return new List<Link>();
            }

            return DtoFactory.LinksFromDtos(dtoLinks, manager.ModelService.GetAllLinkTypes(), manager.ModelService.GetAllEntityTypes());
        }

        public List<Link> GetOutboundLinksForEntity(int channelId, int entityId)
        {
            List<DtoLink> dtoLinks = this.Proxy.GetOutboundLinksForEntity(channelId, entityId);

            // Null maps to an empty list, and the type lists are fetched only when there are links
            // to convert.
            if (dtoLinks == null)
            {
                return new List<Link>();
            }

            return DtoFactory.LinksFromDtos(dtoLinks, manager.ModelService.GetAllLinkTypes(), manager.ModelService.GetAllEntityTypes());
        }

        public bool EntityExistsInChannel(int channelId, int entityId)
        {
            return this.Proxy.EntityExistsInChannel(channelId, entityId);
        }

        public List<string> GetAllEntityTypesForChannel(int channelId)
        {
            return this.Proxy.GetAllEntityTypesForChannel(channelId);
        }

        public List<Tuple<int, string>> GetAllEntityTypesForChannels(List<int?> channelIds)
        {
            // The list may contain null ids. It is passed on unchanged.
            return Proxy.GetAllEntityTypesForChannels(channelIds);
        }

        public List<string> GetAllLinkEntityTypesForChannel(int channelId)
        {
            return this.Proxy.GetAllLinkEntityTypesForChannel(channelId);
        }

        public List<Entity> GetEntitiesForChannelAndLinkEntityType(int channelId, string linkEntityTypeId)
        {
            List<DtoEntity> dtoEntities = this.Proxy.GetEntitiesForChannelAndLinkEntityType(channelId, linkEntityTypeId);

            // Null maps to an empty list, and the type lists are fetched only when there are DTOs
            // to convert.
            if (dtoEntities == null)
            {
                return new List<Entity>();
            }

            return DtoFactory.EntitiesFromDtos(dtoEntities, manager.ModelService.GetAllEntityTypes(), manager.ModelService.GetAllLinkTypes());
        }

        public List<int> GetEntityIdsForChannelAndLinkEntityType(int channelId, string linkEntityTypeId)
        {
            return this.Proxy.GetEntityIdsForChannelAndLinkEntityType(channelId, linkEntityTypeId);
        }

        public List<StructureEntity> GetStructureEntitiesForStandardOutputUpdate(int channelId, int entityId)
        {
            return Proxy.GetStructureEntitiesForStandardOutputUpdate(channelId, entityId);
        }

        public Dictionary<int, List<SpecificationField>> GetAllSpecificationFieldsForChannel(int channelId)
        {
            var dtoFields = Proxy.GetAllSpecificationFieldsForChannel(channelId);

            // Unlike the other list calls, there is no null check here: a null result from the
            // proxy throws NullReferenceException on Count. Only an empty result returns early.
            if (dtoFields.Count == 0)
            {
                return new Dictionary<int, List<SpecificationField>>();
            }

            // Field types are read from DataService here, while entities and links use
            // ModelService. The lookup is skipped entirely when the channel has no specification
            // fields.
            var types = manager.DataService.GetAllSpecificationFieldTypes();

            return DtoFactory.SpecificationFieldsFromDtos(dtoFields, types);
        }

        /// <summary>
        /// Synchronizes a channel. 
        /// It must be a way to start a channel synchronzation that won't fail due to timeout exceptions.
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        public void SynchronizeChannel(int channelId)
        {
            // This returns once the proxy call returns. Progress is not tracked here.
            this.Proxy.SynchronizeChannel(channelId);
        }

        /// <summary>
        /// Rebuilds a channels structure entities and drops existing channel. 
        /// It must be a way to start a channel rebuild that won't fail due to timeout exceptions.
        /// </summary>
        /// <param name="channelId"></param>
        public void RebuildChannel(int channelId)
        {
            // Progress of the rebuild can be read with GetRebuildChannelState.
            this.Proxy.RebuildChannel(channelId);
        }

        /// <summary>
        /// Returns the job record for the rebuild started by RebuildChannel. It is read straight
        /// from the proxy without mapping.
        /// </summary>
        public ChannelJob GetRebuildChannelState(int channelId)
        {
            return Proxy.GetRebuildChannelState(channelId);
        }
    }
}
