namespace torlaNex.Remoting.Contract.v2
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using torlaNex.Remoting.Connect;
    using torlaNex.Remoting.Dto;
    using torlaNex.Remoting.Faults;
    using torlaNex.Remoting.Objects;

    /// <summary>
    /// Service for Channel
    /// </summary>
    [ServiceContract(Namespace = "http://torlaNex.ServiceModel.ChannelV2")]
    public interface IChannelServiceV2
    {
        /// <summary>
        /// Publish a full Channel
        /// </summary>
        /// <param name="channelId">
        /// The id of the channel
        /// </param>
        /// <returns>
        /// The <see cref="DtoEntity"/>.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoEntity PublishChannel(int channelId);

        /// <summary>
        /// Unpublish a Channel
        /// </summary>
        /// <param name="channelId">
        /// The id of the channel
        /// </param>
        /// <returns>
        /// The <see cref="DtoEntity"/>.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoEntity UnPublishChannel(int channelId);

        /// <summary>
        /// Gets the complete structure of a channel
        /// </summary>
        /// <param name="channelId">
        ///  The id of the channel
        /// </param>
        /// <returns>
        /// The channel structure as a string.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        string GetChannelStructure(int channelId);

        /// <summary>
        /// Updates a channel by copying an assortment to a target
        /// </summary>
        /// <param name="channelId">
        /// The id of the channel
        /// </param>
        /// <param name="assortmentId">
        /// The assortment to copy
        /// </param>
        /// <param name="targetId">
        /// The funciton or entity to copy to
        /// </param>
        /// <param name="targetType">
        /// The target type, can be 'function' or 'entity'
        /// </param>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        void AssortmentCopiedInChannel(int channelId, int assortmentId, int targetId, string targetType);

        /// <summary>
        /// Gets all entities for a channelnode
        /// </summary>
        /// <param name="channelId">
        /// The channelId the structure node belongs to
        /// </param>
        /// <param name="nodeEntityId">
        /// Identifier of the node entity to get children for
        /// </param>
        /// <returns>
        /// The list of entities for that structure
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> GetEntitiesForNode(int channelId, int nodeEntityId);

        /// <summary>
        /// Gets the channel structures an entity belongs
        /// </summary>
        /// <param name="entityId">
        /// The id of the entity to check
        /// </param>
        /// <returns>
        /// List of structures that the entity is used in
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<ChannelStructure> GetChannelStructuresForEntity(int entityId);

        /// <summary>
        /// Gets all StructureEntities from a specific channel, it will also contain the ones that are not in the tree
        /// </summary>
        /// <param name="channelId">
        /// The identifier of the channel you want StructureEntities from
        /// </param>
        /// <param name="type">
        /// Entity type to compare to, if empty or null all types will be returned
        /// </param>
        /// <returns>
        /// All the <see cref="StructureEntity"/>
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        List<StructureEntity> GetAllChannelStructureEntitiesForType(int channelId, string type);

        /// <summary>
        /// Gets all StructureEntities from a specific channel page for entity type, it will also contain the ones that are not in the tree
        /// </summary>
        /// <param name="channelId">
        /// The identifier of the channel you want StructureEntities from
        /// </param>
        /// <param name="type">
        /// Entity type to compare to, if empty or null all types will be returned
        /// </param>
        /// <param name="pageNumber">
        /// paging number
        /// </param>
        /// <param name="pageSize">
        /// paging size
        /// </param>
        /// <returns>
        /// All the <see cref="StructureEntity"/>
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        List<StructureEntity> GetAllChannelStructureEntitiesForTypePaged(int channelId, string type, int pageNumber, int pageSize);

        /// <summary>
        /// Gets all StructureEntities from a specific channel page for entity type, it will also contain the ones that are not in the tree
        /// </summary>
        /// <param name="channelId">
        /// The identifier of the channel you want StructureEntities from
        /// </param>
        /// <param name="type">
        /// Entity type to compare to, if empty or null all types will be returned
        /// </param>
        /// <param name="dataLanguage">
        /// The culture name (e.g. "en-US") of language you want StructureEntities from, e.g.
        /// </param>
        /// <returns>
        /// All the <see cref="StructureEntity"/>
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        List<StructureEntity> GetAllChannelStructureEntitiesForTypeAndLanguage(int channelId, string type, string dataLanguage);

        /// <summary>
        /// Gets all StructureEntities for a specific entity in a specific channel, will only return the ones that are in the tree
        /// </summary>
        /// <param name="channelId">
        /// The identifier of the channel you want StructureEntities from
        /// </param>
        /// <param name="entityId">
        /// The entity to find StructureEntities to, can be null if want to get all for Channel
        /// </param>
        /// <returns>
        /// All the <see cref="StructureEntity"/>
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        List<StructureEntity> GetAllStructureEntitiesForEntityInChannel(int channelId, int entityId);

        /// <summary>
        /// Gets all StructureEntities for a specific entity in a specific channel with a specific parent, will only return the ones that are in the tree
        /// </summary>
        /// <param name="channelId">
        /// The identifier of the channel you want StructureEntities from
        /// </param>
        /// <param name="entityId">
        /// The entity to find StructureEntities to
        /// </param>
        /// <param name="parentId">
        /// The id of the structure entity that is the parent
        /// </param>
        /// <returns>
        /// All the <see cref="StructureEntity"/>
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        List<StructureEntity> GetAllStructureEntitiesForEntityWithParentInChannel(int channelId, int entityId, int parentId);

        /// <summary>
        /// Gets all StructureEntities for a specific path, it will also contain the ones that are not in the tree
        /// </summary>
        /// <param name="path">
        /// The path string to find StructureEntities in
        /// </param>
        /// <param name="type">
        /// Entity type to compare to, if empty or null all types will be returned
        /// </param>
        /// <returns>
        /// All the <see cref="StructureEntity"/>
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        List<StructureEntity> GetAllChannelStructureEntitiesForTypeFromPath(string path, string type);

        /// <summary>
        /// Gets all StructureEntities in a specific path, will only return the ones that are in the tree
        /// </summary>
        /// <param name="path">
        /// The path string to find StructureEntities in
        /// </param>
        /// <param name="type">
        /// Entity type to compare to, if empty or null all types will be returned
        /// </param>
        /// <returns>
        /// All the <see cref="StructureEntity"/>
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        List<StructureEntity> GetAllChannelStructureEntitiesForTypeInPath(string path, string type);

        /// <summary>
        /// Checks if entity exists in any channel published
        /// </summary>
        /// <param name="entityId">
        /// The entity id to check
        /// </param>
        /// <returns>
        /// True if the entity exists in any channel
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool EntityExistsInAnyChannel(int entityId);

        /// <summary>
        /// Gets all the ConnectorEventSessions
        /// </summary>
        /// <param name="channelId">
        /// The id of the Channel, null if want All
        /// </param>
        /// <param name="fromDate">
        /// Skips the object prior to this date
        /// </param>
        /// <param name="toDate">
        /// Ignores the object after this date, null = no limit
        /// </param>
        /// <param name="connectorEventType">
        ///  One of the event types, null if want all
        /// </param>
        /// <returns>
        /// list of sessions
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<ConnectorEventSession> GetConnectorEventSessionsForChannel(int channelId, DateTime? fromDate, DateTime? toDate, ConnectorEventType? connectorEventType);

        /// <summary>
        /// Gets all the sessions with status "started" from connectors related to a specific channel
        /// </summary>
        /// <param name="channelId">
        /// Channel Id
        /// </param>
        /// <param name="connectorId">
        /// The connector id, null if want All
        /// </param>
        /// <returns>
        /// List of ConnectorEventSession
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<ConnectorEventSession> GetOngoingConnectorEventSessions(int? channelId, string connectorId);
        
        /// <summary>
        /// Gets latest session of a specific type
        /// </summary>
        /// <param name="channelId">
        /// The id of the Channel, null if want All
        /// </param>
        /// <param name="connectorId">
        /// The connector id, null if want All
        /// </param>
        /// <param name="eventType">
        /// The type of event want all from
        /// </param>
        /// <returns>
        /// The ConnectorEventSession
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        ConnectorEventSession GetLatestSessionOfType(int? channelId, string connectorId, ConnectorEventType eventType);
        
        /// <summary>
        /// Gets all the ConnectorEventSessions
        /// </summary>
        /// <param name="channelId">
        /// The id of the Channel, null if want All
        /// </param>
        /// <param name="connectorId">
        /// The connector id, null if want All
        /// </param>
        /// <param name="fromDate">
        /// Skips the object prior to this date, null if want to skip this filter
        /// </param>
        /// <param name="toDate">
        /// Ignores the object after this date, null if want to skip this filter
        /// </param>
        /// <returns>
        /// list of sessions
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<ConnectorEventSession> GetConnectorEventErrorSessions(int? channelId, string connectorId, DateTime? fromDate, DateTime? toDate);

        /// <summary>
        /// Gets ConnectorEventSessions based on provided filters
        /// </summary>
        /// <param name="channelId">
        /// The id of the Channel, null if want All
        /// </param>
        /// <param name="connectorId">
        /// The connector id, null if want All
        /// </param>
        /// <param name="sessionId">
        /// A specific session id, null if want All
        /// </param>
        /// <param name="isError">
        /// A filter for sessions with or without errors, null if want All
        /// </param>
        /// <param name="fromDate">
        /// Skips the object prior to this date, null if want to skip this filter
        /// </param>
        /// <param name="toDate">
        /// Ignores the object after this date, null if want to skip this filter
        /// </param>
        /// <param name="connectorEventType">
        ///  One of the event types, null if want to skip this filter
        /// </param>
        /// <returns>
        /// list of sessions
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<ConnectorEventSession> GetConnectorEventSessions(int? channelId, string connectorId, Guid? sessionId, bool? isError, DateTime? fromDate, DateTime? toDate, ConnectorEventType? connectorEventType);

        /// <summary>
        /// Gets all the channelIds that the entity is in
        /// </summary>
        /// <param name="entityId">
        /// The id of the Entity
        /// </param>
        /// <returns>
        /// List of channel Ids
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<int> GetChannelsForEntity(int entityId);

        /// <summary>
        /// Gets all the entities for a channelnode filtered with entity type
        /// </summary>
        /// <param name="channelId">
        /// The channelId the structure node belongs to
        /// </param>
        /// <param name="entityTypeId">
        /// Identifier of the entity type
        /// </param>
        /// <returns>
        /// List of DtoEntity
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> GetEntitiesForChannelAndEntityType(int channelId, string entityTypeId);

        /// <summary>
        /// Gets the ids of all the entities for a channelnode filtered with entity type
        /// </summary>
        /// <param name="channelId">
        /// The channelId the structure node belongs to
        /// </param>
        /// <param name="entityTypeId">
        /// Identifier of the entity type
        /// </param>
        /// <returns>
        /// Entity Ids
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<int> GetEntityIdsForChannelAndEntityType(int channelId, string entityTypeId);

        /// <summary>
        /// Gets all the entities for a channelnode
        /// </summary>
        /// <param name="channelId">
        /// The channelId the structure node belongs to
        /// </param>
        /// <param name="linkEntityTypeId">
        /// Identifier of the link entity type
        /// </param>
        /// <returns>
        /// List of DtoEntity
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> GetEntitiesForChannelAndLinkEntityType(int channelId, string linkEntityTypeId);

        /// <summary>
        /// Gets all the entities for a channelnode
        /// </summary>
        /// <param name="channelId">
        /// The channelId the structure node belongs to
        /// </param>
        /// <param name="linkEntityTypeId">
        /// Identifier of the link entity type
        /// </param>
        /// <returns>
        /// Entity Ids
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<int> GetEntityIdsForChannelAndLinkEntityType(int channelId, string linkEntityTypeId);
        
        /// <summary>
        /// Gets all the inbound Links for an entity
        /// </summary>
        /// <param name="channelId">
        /// The channelId of the channel the entity is in
        /// </param>
        /// <param name="entityId">
        /// Identifier of the entity we are checking Links for
        /// </param>
        /// <param name="linkTypeId">
        /// Identifier of the Link type
        /// </param>
        /// <returns>
        /// List of DtoLink
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoLink> GetInboundLinksForEntityAndLinkType(int channelId, int entityId, string linkTypeId);

        /// <summary>
        /// Gets the closest node in channel for the specified path.
        /// </summary>
        /// <param name="path">
        /// The path string to find StructureEntities in
        /// </param>
        /// <returns>
        /// The StructureEntity
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        StructureEntity GetClosestNodeInPath(string path, int channelnode);

        /// <summary>
        /// Checks if entity exists in the channel
        /// </summary>
        /// <param name="channelId">
        /// Identifier of the channel to check
        /// </param>
        /// <param name="entityId">
        /// Identifier of the entity we are checking
        /// </param>
        /// <returns>
        /// True if the entity exists in the channel
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool EntityExistsInChannel(int channelId, int entityId);

        /// <summary>
        /// Gets all the inbound Links for an entity
        /// </summary>
        /// <param name="channelId">
        /// The channelId of the channel the entity is in
        /// </param>
        /// <param name="entityId">
        /// Identifier of the entity we are checking Links for
        /// </param>
        /// <returns>
        /// List of DtoLink
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoLink> GetInboundLinksForEntity(int channelId, int entityId);
        
        /// <summary>
        /// Gets all the outbound Links for an entity
        /// </summary>
        /// <param name="channelId">
        /// The channelId of the channel the entity is in
        /// </param>
        /// <param name="entityId">
        /// Identifier of the entity we are checking Links for
        /// </param>
        /// <param name="linkTypeId">
        /// Identifier of the Link type
        /// </param>
        /// <returns>
        /// List of DtoLink
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoLink> GetOutboundLinksForEntityAndLinkType(int channelId, int entityId, string linkTypeId);

        /// <summary>
        /// Gets all the outbound Links for an entity
        /// </summary>
        /// <param name="channelId">
        /// The channelId of the channel the entity is in
        /// </param>
        /// <param name="entityId">
        /// Identifier of the entity we are checking Links for
        /// </param>
        /// <returns>
        /// List of DtoLink
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoLink> GetOutboundLinksForEntity(int channelId, int entityId);

        /// <summary>
        /// Gets all EntityType names for given channel
        /// </summary>
        /// <param name="channelId">
        /// The id of the Channel
        /// </param>
        /// <returns>
        /// Entity Type names
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<string> GetAllEntityTypesForChannel(int channelId);

        /// <summary>
        /// Gets all EntityTypes count for given channels
        /// </summary>
        /// <param name="channelIds">
        /// The list of channelid can be -1 and null, if -1 returns all not linked entities also
        /// </param>
        /// <returns>
        /// Entity Type names and counts
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<Tuple<int, string>> GetAllEntityTypesForChannels(List<int?> channelIds);

        /// <summary>
        /// Gets all LinkEntityType names for given channel
        /// </summary>
        /// <param name="channelId">
        /// The id of the Channel
        /// </param>
        /// <returns>
        /// LinkEntityType names
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<string> GetAllLinkEntityTypesForChannel(int channelId);

        /// <summary>
        /// Gets all StructureEntities for a specific path, will only return the ones that are in the tree
        /// </summary>
        /// <param name="path">
        /// The path string to find StructureEntities in
        /// </param>
        /// <returns>
        /// All the <see cref="StructureEntity"/>
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<StructureEntity> GetAllChannelStructureEntitiesFromPath(string path);

        /// <summary>
        /// Gets all StructureEntities for a specific path and parent id.
        /// </summary>
        /// <param name="path">
        /// The path string to find StructureEntities in
        /// </param>
        /// <returns>
        /// All the <see cref="StructureEntity"/>
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<StructureEntity> GetChannelStructureChildrenFromPath(int entityId, string path);

        /// <summary>
        /// Gets the StructureEntitities for when performing a Standard Output updates, this gets all Children and NOT the parent
        /// </summary>
        /// <param name="channelId">
        /// The channel the products exist in
        /// </param>
        /// <param name="entityId">
        /// The entity id you want to get structure entities for
        /// </param>
        /// <returns>
        /// List of structure entities
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<StructureEntity> GetStructureEntitiesForStandardOutputUpdate(int channelId, int entityId);

        /// <summary>
        /// Gets all Specification Fields for a channel, thats all entities that are in the channel of type entityTypeid or entitytypeid that has Specification Field as a child in entity model
        /// </summary>
        /// <param name="channelId">
        /// The channel
        /// </param>
        /// <returns>
        /// List of DtoSpecificationField
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoSpecificationField> GetAllSpecificationFieldsForChannel(int channelId);

        /// <summary>
        /// Throws away channel structure and saves a new one
        /// </summary>
        /// <param name="channelId">
        /// The channel
        /// </param>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        void SynchronizeChannel(int channelId);

        /// <summary>
        /// Throws away channel structure and saves a new one
        /// </summary>
        /// <param name="channelId">
        /// The channel
        /// </param>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        void RebuildChannel(int channelId);

        /// <summary>
        /// Gets the info on the Channel Rebuild Job
        /// </summary>
        /// <param name="channelId">
        /// The channel
        /// </param>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        ChannelJob GetRebuildChannelState(int channelId);
    }
}
