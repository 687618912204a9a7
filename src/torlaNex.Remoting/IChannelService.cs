using System.Collections.Generic;
using System.ServiceModel;
using torlaNex.Remoting.Connect;
using torlaNex.Remoting.Messages;
using torlaNex.Remoting.Objects;
using System;
using System.Linq;
using System.Globalization;

namespace torlaNex.Remoting
{
	/// <summary>
	/// Read and publish operations over channel structures; callers pass channel and entity ids as
	/// ints and entity type ids as strings.
	/// </summary>
	public interface IChannelService
	{
        /// <summary>
        /// Returns the channel entity after publishing it.
        /// </summary>
        Entity PublishChannel(int channelId);

	    /// <summary>
	    /// Returns the channel entity after unpublishing it.
	    /// </summary>
	    Entity UnPublishChannel(int channelId);

	    /// <summary>
	    /// Returns the whole structure of the channel as one string rather than as objects.
	    /// </summary>
	    string GetChannelStructure(int channelId);

        /// <summary>
        /// targetType is passed as free text alongside the numeric target id, so the caller must
        /// supply a value the service recognises.
        /// </summary>
        void AssortmentCopiedInChannel(int channelId, int assortmentId, int targetId, string targetType);

	    /// <summary>
	    /// Returns the entities placed under the given node entity within the channel.
	    /// </summary>
	    List<Entity> GetEntitiesForNode(int channelId, int nodeEntityId);

        /// <summary>
        /// Lists each channel structure in which the entity appears, across all channels.
        /// </summary>
        List<ChannelStructure> GetChannelStructuresForEntity(int entityId);

		/// <summary>
		/// Gets all structure entities for the specified entity-type in the channel.
		/// </summary>
		/// <param name="channelId">Id of the specified channel.</param>
		/// <param name="type">Id of the specified entity-type.</param>
		/// <returns>All structure enties fulfilling the args.</returns>
		List<StructureEntity> GetAllChannelStructureEntitiesForType(int channelId, string type);

		/// <summary>
		/// Gets structure entities for the specified entity-type in the channel.
		/// </summary>
		/// <param name="channelId">Id of the specified channel.</param>
		/// <param name="type">Id of the specified entity-type.</param>
		/// <param name="pageNumber">The page index - 1-based</param>
		/// <param name="pageSize">The page size</param>
		/// <returns>
		///   <para>The paged list, if cached.</para>
		///   <para>All structure enties fulfilling the args otherwise.</para>
		/// </returns>
		List<StructureEntity> GetAllChannelStructureEntitiesForTypePaged(int channelId, string type, int pageNumber, int pageSize);

		/// <summary>
		/// Gets all structure entities for the specified entity-type in the channel, translated to the specified language.
		/// </summary>
		/// <param name="channelId">Id of the specified channel.</param>
		/// <param name="type">Id of the specified entity-type.</param>
		/// <param name="dataLanguage">The data language.</param>
		/// <returns>
		/// All structure entities, translated to the specified language, fulfilling the args.
		/// </returns>

		List<StructureEntity> GetAllChannelStructureEntitiesForTypeAndLanguage(int channelId, string type, CultureInfo dataLanguage);

		/// <summary>
		/// Gets all structure entities for the specified entity in the channel (i.e. all nodes where he entity exists in the channel).
		/// </summary>
		/// <param name="channelId">Id of the specified channel.</param>
		/// <param name="entityId">Id of the specified entity.</param>
		/// <returns>All structure entities, fulfilling the args.</returns>
		List<StructureEntity> GetAllStructureEntitiesForEntityInChannel(int channelId, int entityId);

		/// <summary>
		/// Gets all structure entities for the specified entity in the channel (i.e. all nodes where he entity exists in the channel).
		/// </summary>
		/// <param name="channelId">Id of the specified channel.</param>
		/// <param name="entityId">Id of the specified entity.</param>
		/// <param name="parentId">Id of the parent entity.</param>
		/// <returns>All structure entities, fulfilling the args.</returns>
		List<StructureEntity> GetAllStructureEntitiesForEntityWithParentInChannel(int channelId, int entityId, int parentId);

		/// <summary>
		/// Gets all structure entities for the specified entity-type for the path.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="type">Id of the specified entity-type.</param>
		/// <returns>All structure entities, fulfilling the args.</returns>
		List<StructureEntity> GetAllChannelStructureEntitiesForTypeFromPath(string path, string type);

		/// <summary>
		/// Gets all structure entities for the specified entity-type within the specific path (i.e. both path and entites in paths child hierarchy is returned).
		/// </summary>
		/// <param name="path">Path to the root.</param>
		/// <param name="type">Entiny type of the requested entities.</param>
		/// <returns>All structure entities, fulfilling the args.</returns>
		List<StructureEntity> GetAllChannelStructureEntitiesForTypeInPath(string path, string type);

        /// <summary>
        /// Checks membership across every channel, unlike EntityExistsInChannel which takes one
        /// channel id.
        /// </summary>
        bool EntityExistsInAnyChannel(int entityId);

	    /// <summary>
	    /// Kept in the contract for existing callers; the compiler warns on any new use.
	    /// </summary>
	    [System.Obsolete("Deprecated. Do not use.")]
	    List<ConnectorEventSession> GetConnectorEventSessionsForChannel(int channelId, DateTime? fromDate, DateTime? toDate, ConnectorEventType? connectorEventType);

	    /// <summary>
	    /// Deprecated; a null channelId leaves the channel unspecified.
	    /// </summary>
	    [System.Obsolete("Deprecated. Do not use.")]
		List<ConnectorEventSession> GetOngoingConnectorEventSessions(int? channelId, string connectorId);

	    /// <summary>
	    /// Deprecated; returns a single session rather than a list.
	    /// </summary>
	    [System.Obsolete("Deprecated. Do not use.")]
	    ConnectorEventSession GetLatestSessionOfType(int? channelId, string connectorId, ConnectorEventType eventType);

	    /// <summary>
	    /// Deprecated; the nullable dates allow one or both range bounds to be omitted.
	    /// </summary>
	    [System.Obsolete("Deprecated. Do not use.")]
		List<ConnectorEventSession> GetConnectorEventErrorSessions(int? channelId, string connectorId, DateTime? fromDate, DateTime? toDate);

	    /// <summary>
	    /// Deprecated; every filter is nullable, so each can be left unset.
	    /// </summary>
	    [System.Obsolete("Deprecated. Do not use.")]
		List<ConnectorEventSession> GetConnectorEventSessions(
			int? channelId,
			string connectorId,
			Guid? sessionId,
			bool? isError,
			DateTime? fromDate,
			DateTime? toDate,
			ConnectorEventType? connectorEventType);

	    /// <summary>
	    /// Returns only channel ids; use the structure calls for node positions.
	    /// </summary>
	    List<int> GetChannelsForEntity(int entityId);

		/// <summary>
		/// Returns all entities in channel for specific entity type.
		/// </summary>
		/// <param name="channelId">Channel Id.</param>
		/// <param name="entityTypeId">Entity type Id.</param>
		/// <returns>List of Entities.</returns>
	    List<Entity> GetEntitiesForChannelAndEntityType(int channelId, string entityTypeId);

		/// <summary>
		/// Returns a list of all entity Ids in the channel for a specified entity type.
		/// </summary>
		/// <param name="channelId">The channel Id.</param>
		/// <param name="entityTypeId">The entity type Id.</param>
		/// <returns>List of Entity Ids.</returns>
		List<int> GetEntityIdsForChannelAndEntityType(int channelId, string entityTypeId);

		/// <summary>
		/// Returns all link entities in channel for specific link entity type.
		/// </summary>
		/// <param name="channelId">Channel Id.</param>
		/// <param name="linkEntityTypeId">Link entity type Id.</param>
		/// <returns>List of Entities.</returns>
		List<Entity> GetEntitiesForChannelAndLinkEntityType(int channelId, string linkEntityTypeId);

		/// <summary>
		/// Returns all link entities in channel for specific link entity type.
		/// </summary>
		/// <param name="channelId">Channel Id.</param>
		/// <param name="linkEntityTypeId">Link entity type Id.</param>
		/// <returns>List of link entity ids.</returns>
		List<int> GetEntityIdsForChannelAndLinkEntityType(int channelId, string linkEntityTypeId);

		/// <summary>
		/// Gets Channel Links for entity and link type
		/// </summary>
		/// <param name="channelId">Channel Id.</param>
		/// <param name="entityId">The Enitity Id.</param>
		/// <param name="linkTypeId">Link entity type Id.</param>
	    List<Link> GetInboundLinksForEntityAndLinkType(int channelId, int entityId, string linkTypeId);

		/// <summary>
		/// Gets the closest structure entity node in the tree for specified path and channel node, 
		/// taking the structure of the specified (sub-)tree in regard.
		/// </summary>
		/// <param name="path">Path to root, aka sub-/subtree.</param>
		/// <param name="channelnode">Id of the channel node.</param>
		/// <returns>
		/// A structure entity matching the args or null if none. Child structure entities are not set (useful only for ordering information).
		/// </returns>
		StructureEntity GetClosestNodeInPath(string path, int channelnode);

		/// <summary>
		/// Checks if an entity exists in a particular channel.
		/// </summary>
		/// <param name="channelId">The channel ID.</param>
		/// <param name="entityId">The entity ID.</param>
		/// <returns>
		/// True if entity exists in channel
		/// </returns>
		bool EntityExistsInChannel(int channelId, int entityId);

		/// <summary>
		/// Gets the inbound links for entity in the channel.
		/// </summary>
		/// <param name="channelId">The channel ID.</param>
		/// <param name="entityId">The entity ID.</param>
		/// <returns>The links, i.e. links accessable from channel.</returns>
	    List<Link> GetInboundLinksForEntity(int channelId, int entityId);

		/// <summary>
		/// Gets the outbound links for entity in the channel.
		/// </summary>
		/// <param name="channelId">The channel ID.</param>
		/// <param name="entityId">The entity ID.</param>
		/// <param name="linkTypeId">The link Type ID.</param>
		/// <returns>The links, i.e. entities linked to from entity and accessable from channel.</returns>
	    List<Link> GetOutboundLinksForEntityAndLinkType(int channelId, int entityId, string linkTypeId);

		/// <summary>
		/// Gets the outbound links for entity in the channel.
		/// </summary>
		/// <param name="channelId">The channel ID.</param>
		/// <param name="entityId">The entity ID.</param>
		/// <returns>The links, i.e. entities linked to from entity and accessable from channel.</returns>
		List<Link> GetOutboundLinksForEntity(int channelId, int entityId);

		/// <summary>
		/// Gets all entity types used in channel.
		/// </summary>
		/// <param name="channelId">The channel id.</param>
		/// <returns>A list of entity types' Ids.</returns>
		List<string> GetAllEntityTypesForChannel(int channelId);

        /// <summary>
        /// Returns list of EntityTypes for channels
        /// </summary>
        /// <returns>Tuple&lt;int,string&gt; channelId,EntityTypeId</returns>
        List<Tuple<int, string>> GetAllEntityTypesForChannels(List<int?> channelIds);

        /// <summary>
        /// Gets all link entity types used in a channel
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <returns>A list of link entity types' Ids.</returns>
        List<string> GetAllLinkEntityTypesForChannel(int channelId);

		/// <summary>
		/// Gets all entities in the specified path.
		/// </summary>
		/// <param name="path">Path to node.</param>
		/// <returns>All entities in the specified path.</returns>
		List<StructureEntity> GetAllChannelStructureEntitiesFromPath(string path);

		/// <summary>
		/// Gets the child nodes for the specified entity.
		/// </summary>
		/// <param name="entityId">Entity id.</param>
		/// <param name="path">Path to node.</param>
		/// <returns>The child nodes for the specified entity.</returns>
		List<StructureEntity> GetChannelStructureChildrenFromPath(int entityId, string path);

		/// <summary>
		/// Gets all the nodes were the specified entity exists.
		/// </summary>
		/// <param name="channelId">The channel id.</param>
		/// <param name="entityId">The entity id.</param>
		/// <returns>A simple representation of the nodes for none, one or two levels beyond entity node.</returns>
		List<StructureEntity> GetStructureEntitiesForStandardOutputUpdate(int channelId, int entityId);

		/// <summary>
		/// Gets the specification fields for EntityTypeIds.
		/// </summary>
		/// <param name="channelId">The channel id.</param>
		/// <returns>Dictionary of Entity Type to specification fields (General entity type is always included)</returns>
		Dictionary<int, List<SpecificationField>> GetAllSpecificationFieldsForChannel(int channelId);

		/// <summary>
		/// Synchronizes the channel.
		/// </summary>
		/// <param name="channelId">The channel id.</param>
		void SynchronizeChannel(int channelId);

		/// <summary>
		/// Rebuilds the channel.
		/// </summary>
		/// <param name="channelId">The channel id.</param>
		void RebuildChannel(int channelId);

		/// <summary>
		/// Gets the rebuild channel state.
		/// </summary>
		/// <param name="channelId">The channel id.</param>
		/// <returns>The rebuild channel state.</returns>
		ChannelJob GetRebuildChannelState(int channelId);
	}
}
