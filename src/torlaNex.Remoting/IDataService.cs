using System.Collections.Generic;
using System.ServiceModel;
using torlaNex.Remoting.Connect;
using torlaNex.Remoting.Messages;
using torlaNex.Remoting.Objects;
using torlaNex.Remoting.Query;
using System;
using System.Linq;
using System.Globalization;

namespace torlaNex.Remoting
{
    /// <summary>
    /// Main data contract covering entities, fields, links, link rules, search, tasks, comments and
    /// specifications. Several members delete data in bulk and cannot be undone.
    /// </summary>
    public interface IDataService
    {
        #region Entity
        /// <summary>
        /// Add a new entity to the system.
        /// </summary>
        /// <param name="entity">Entity to add</param>
        /// <returns>The added entity, (version 1).</returns>
        Entity AddEntity(Entity entity);

        /// <summary>
        /// Add a bulk of  new entities to the system.
        /// </summary>
        /// <param name="entities">Entities to add</param>
        /// <param name="performValidate">Perform validation for each entity to add</param>
        /// <param name="performCompleteness">Perform completeness for each entity to add</param>
        /// <returns>The added entities, (version 1).</returns>
        List<Entity> AddEntities(List<Entity> entities, bool performValidate, bool performCompleteness);

        /// <summary>
        /// Initialize import of entity file.
        /// </summary>
        /// <param name="fileImportConfigurationModel">The input configurations.</param>
        /// <param name="file">The file content.</param>
        /// <returns>BatchId for file importer.</returns>
        [System.Obsolete("Deprecated. Do not use.")]
        string ImportEntityFile(FileImportConfigModel fileImportConfigurationModel, byte[] file);

        /// <summary>
        /// Get the result for the processed batch.
        /// </summary>
        /// <param name="batchId">The batchId returned from ImportEntityFile(..)</param>
        /// <param name="errorsOnly">If true, skip all fields that was successfully imported</param>
        /// <returns>Excel file as byte[]</returns>
        [System.Obsolete("Deprecated. Do not use.")]
        byte[] GetImportFileResults(string batchId, bool errorsOnly);

        /// <summary>
        /// Get a list of latest batches
        /// </summary>
        /// <returns>A list of latest batches, result Json serialized</returns>
        [System.Obsolete("Deprecated. Do not use.")]
        string GetImportFileBatches();

        /// <summary>
        /// Get status for all rows in batch
        /// </summary>
        /// <param name="batchId">The batchId returned from ImportEntityFile(..)</param>
        /// <returns>Dictionary of all rows with status. RowId, Status</returns>
        [System.Obsolete("Deprecated. Do not use.")]
        Dictionary<string, string> GetBatchStatuses(string batchId);

        /// <summary>
        /// Return an entity with all fields in the default language.
        /// </summary>
        /// <param name="id">The id of the entity.</param>
        /// <param name="level">LoadLevel for the Entity.</param>
        /// <returns>Return an Entity or null if Entity id is not found.</returns>
        Entity GetEntity(int id, LoadLevel level);

        /// <summary>
        /// Removes an entity from the system, this action is not a version update, the
        /// entity is permanetly removed (with all history).
        /// </summary>
        /// <param name="id">Entity id</param>
        /// <returns>True if the action was sucessful, false otherwise.</returns>
        bool DeleteEntity(int id);

        /// <summary>
        /// Deletes all entities and their data of any kind.
        /// Use with care!
        /// </summary>
        bool DeleteAllEntities();

        /// <summary>
        /// Updates an entity. A new version number is assigned to
        /// the entity.
        /// </summary>
        /// <param name="entity">The entity to update.</param>
        /// <returns>Returns the updated entity (with new Version number).</returns>
        Entity UpdateEntity(Entity entity);

        /// <summary>
        /// Update the fields for an entity. Will also update the entity (with a new Version number) to be in sync with the fields.
        /// </summary>
        /// <param name="fields">The fields belonging to an entity.</param>
        /// <returns>Returns the updated entity (with new Version number).</returns>
        Entity UpdateFieldsForEntity(List<Field> fields);

        /// <summary>
        /// Gets the specified field on the entity.
        /// </summary>
        /// <param name="entityId">The entity id.</param>
        /// <param name="fieldTypeId">The field type id.</param>
        /// <returns>The field.</returns>
        Field GetField(int entityId, string fieldTypeId);

        /// <summary>
        /// Gets the value of the field for the specified file type, formatted properly for the field type.
        /// </summary>
        /// <param name="entityId">The entity id.</param>
        /// <param name="fieldTypeId">The field type id.</param>
        /// <returns>The value, formatted for the specified field type.</returns>
        object GetFieldValue(int entityId, string fieldTypeId);

        /// <summary>
        /// Get all fields for an entity. Restricted fields are not included.
        /// </summary>
        /// <param name="entityId">The entity id.</param>
        /// <returns>All the fields of an entity.</returns>
        List<Field> GetFieldsForEntity(int entityId);

        /// <summary>
        /// Returns a list of the specified fields for an entity. 
        /// NOTE: Maximum of 1000 fieldTypeIds are allowed. Restricted fields are not included.
        /// </summary>
        /// <param name="entityId">The entity id.</param>
        /// <param name="fieldTypeIds">List of field type ids.</param>
        /// <returns>All the fields of an entity.</returns>
        List<Field> GetFields(int entityId, List<string> fieldTypeIds);

        /// <summary>
        /// Get all field history for the specified field across versions. If the fieldtype
        /// is a localized field then all values for all languages are returned.
        /// </summary>
        /// <param name="entityId">The id of the entity.</param>
        /// <param name="fieldTypeId">The field type id.</param>
        /// <returns>A list of Field values over all versions of the entity.</returns>
        List<Field> GetFieldHistory(int entityId, string fieldTypeId);

        /// <summary>
        /// Get all field history for the specified field across versions. If the fieldtype
        /// is a localized field then all values for all languages are returned.
        /// </summary>
        /// <param name="entityId">The id of the entity.</param>
        /// <param name="fieldTypeId">The field type id.</param>
        /// <param name="maxNumberOfRevisions">The max number of versions.</param>
        /// <returns>A list of Field values over all versions of the entity.</returns>
        List<FieldRevision> GetFieldRevisions(int entityId, string fieldTypeId, int maxNumberOfRevisions);

        /// <summary>
        /// Returns all fields for a specified fieldtypeid
        /// WARNING !!! May return a lot of data !!!
        /// </summary>
        /// <param name="fieldTypeId">Field type id.</param>
        /// <returns>List of Fields</returns>
        List<Field> GetAllFieldsByFieldType(string fieldTypeId);

        /// <summary>
        /// Creates a new version of the entity based on the latest version.
        /// </summary>
        /// <param name="entityId">The entity id, cannot be null.</param>
        /// <returns>Returns the new version of the entity or null if there is no entity with the id specified.</returns>
        Entity CreateNewVersion(int entityId);

        /// <summary>
        /// Return an entity with all fields from the specified version for the entity id specified.
        /// </summary>
        /// <param name="entityId">The id of the entity.</param>
        /// <param name="version">The version to return.</param>
        /// <returns>Returns an Entity or null if not found.</returns>
        Entity GetEntityVersion(int entityId, int version);

        /// <summary>
        /// Gets the first entity with the provided fieldtype value (case sensitive). If no entity is found, e.g an empty array is returned.
        /// </summary>
        /// <param name="fieldTypeId">The field type id.</param>
        /// <param name="value">The value of the field.</param>
        /// <param name="level">The LoadLevel the entity should be retrieved with.</param>
        /// <returns>The found entity or null.</returns>
        Entity GetEntityByUniqueValue(string fieldTypeId, string value, LoadLevel level);

        /// <summary>
        /// Gets the entities indicated in the list.
        /// </summary>
        /// <param name="idList">A list of Ids of the entities to be returned.</param>
        /// <param name="level">The LoadLevel the entity should be retrieved with.</param>
        /// <returns>The found entities.</returns>
        List<Entity> GetEntities(List<int> idList, LoadLevel level);

        /// <summary>
        /// Locks an entity for editing.
        /// <returns>The entity with locked status.</returns>
        /// </summary>
        Entity LockEntity(int id, string username);

        /// <summary>
        /// Removes a lock on an entity.
        /// <returns>The entity with unlocked status.</returns>
        /// </summary>
        Entity UnLockEntity(int id);

        /// <summary>
        /// Removes a lock on an entity.
        /// <returns>Sucesfully unlocked</returns>
        /// </summary>
        bool UnLockEntities(List<int> entityIds);

        /// <summary>
        /// Gets all entities that has been locked, not included timed out locks.
        /// </summary>
        /// <returns>A list of locked entities found.</returns>
        List<Entity> GetAllLockedEntities();

        /// <summary>
        /// Gets all entities that has been locked, not included timed out locks, for specified user.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <returns>A list of locked entities found.</returns>
        List<Entity> GetAllLockedEntitiesForUser(string username);

        /// <summary>
        /// Gets All entities for a specified entity type.
        /// </summary>
        /// <param name="entityTypeId">The id of the entity type you wish to find entities of.</param>
        /// <param name="level">The LoadLevel the entity should be retrieved with.</param>
        /// <returns>The found entities.</returns>
        List<Entity> GetAllEntitiesForEntityType(string entityTypeId, LoadLevel level);

        /// <summary>
        /// Gets Entities for a specified EntityType with the specified count.
        /// </summary>
        /// <param name="maxCount">The max no of entities to retrieve.</param>
        /// <param name="entityTypeId">The id of the entity type you wish to find entities of.</param>
        /// <param name="level">The LoadLevel the entity should be retrieved with.</param>
        /// <returns>The found entities.</returns>
        List<Entity> GetEntitiesForEntityType(int maxCount, string entityTypeId, LoadLevel level);

        /// <summary>
        /// Gets all resources for an entity to be used in a light weight resource viewer.
        /// </summary>
        /// <param name="entityId">The entity id.</param>
        /// <param name="includeSubEntitesResources">if set to <c>true</c> the resources for entities linked as sub entities will be included.</param>
        /// <returns>
        /// The resources found for the entity.
        /// </returns>
        List<Entity> GetResourcesForLightBoard(int entityId, bool includeSubEntitesResources);

        /// <summary>
        /// Gets all resources for entities to be used in a light weight resource viewer.
        /// </summary>
        /// <param name="entityIds">The entity id.</param>
        /// <param name="includeSubEntitesResources">if set to <c>true</c> the resources for entities linked as sub entities will be included.</param>
        /// <returns>
        /// The resources found for the entity.
        /// </returns>
        List<Entity> GetEntityResourcesForLightBoard(List<int> entityIds, bool includeSubEntitesResources);

        /// <summary>
        /// Gets all resources for a specified entity.
        /// </summary>
        /// <param name="entityId">The id of the entity you wish to find resources for.</param>
        /// <returns>The found resource entities.</returns>
        List<Entity> GetResourcesForEntity(int entityId);

		/// <summary>
		/// Gets Resources for Entities
		/// </summary>
		/// <param name="entityIds">The id of the entity you wish to find resources for.</param>
		/// <returns>The found resource entities.</returns>
		List<Entity> GetResourcesForEntities(List<int> entityIds);

        /// <summary>
        /// Gets all versions for a specified entity.
        /// </summary>
        /// <param name="entityId">The Id of the entity to find versions for.</param>
        /// <returns>The versions found for the entity.</returns>
        List<EntityHistory> GetEntityHistory(int entityId);

        /// <summary>
        /// Sets the entity fieldset for the specified entity.
        /// </summary>
        /// <param name="entityId">The id of the entity.</param>
        /// <param name="fieldSetId">The field set id.</param>
        /// <returns>The updated entity.</returns>
        Entity SetEntityFieldSet(int entityId, string fieldSetId);

        /// <summary>
        /// Removes the fieldset for the specified entity.
        /// </summary>
        /// <param name="entityId">The entity id.</param>
        /// <returns>The updated entity.</returns>
        Entity RemoveEntityFieldSet(int entityId);

        /// <summary>
        /// Sets the entity segment for the provided entity.
        /// </summary>
        /// <param name="entityId">The id of the entity.</param>
        /// <param name="segmentId">The id of the segment.</param>
        /// <returns>The updated entity.</returns>
        Entity SetEntitySegment(int entityId, int segmentId);

        /// <summary>
        /// Sets a segment on a number of entities. Batch method.
        /// </summary>
        /// <param name="entityIds">List of entities to work on.</param>
        /// <param name="segmentId">The segment Id.</param>
        /// <returns>True on success.</returns>
        bool SetSegmentForEntities(List<int> entityIds, int segmentId);

        /// <summary>
        /// Sets the main picture for the entity.
        /// </summary>
        /// <param name="entityId">The id of the entity.</param>
        /// <param name="resourceId">The id of the resource to be set as main picture.</param>
        /// <returns>The updated entity.</returns>
        Entity SetMainPicture(int entityId, int resourceId);

        /// <summary>
        /// The count of entities for a specified Entity Type.
        /// </summary>
        /// <param name="entityTypeId">The entity type id.</param>
        /// <returns>No of Entities.</returns>
        int GetEntityCountForEntityType(string entityTypeId);

        /// <summary>
        /// Get all entity Ids for a specified EntityType.
        /// </summary>
        /// <param name="entityTypeId">The entity type id.</param>
        /// <returns>List of Ids.</returns>
        List<int> GetAllEntityIdsForEntityType(string entityTypeId);

        /// <summary>
        /// Gets all the field values for a specified fieldType.
        /// 
        /// WARNING ! May return a lot of data for some fieldTypes.
        /// </summary>
        /// <param name="fieldTypeId">The field type Id.</param>
        /// <returns>List of non distinct values</returns>
        List<string> GetAllFieldValuesForField(string fieldTypeId);

        /// <summary>
        /// Gets all the field values for a specified fieldType but making case distinctions
        /// and way bigger hassle.
        /// 
        /// WARNING ! May return a lot of data for some fieldTypes.
        /// </summary>
        /// <param name="fieldTypeId">The field type id.</param>
        /// <returns>List of case distinct field values</returns>
        List<string> GetAllFieldValuesForFieldCaseSensitive(string fieldTypeId);

        /// <summary>
        /// Recalculate display value for all entities
        /// </summary>
        void ReCalculateDisplayValuesForAllEntities();

        /// <summary>
        /// Recalculate main picture for all entities
        /// </summary>
        void ReCalculateMainPictureForAllEntities();
        #endregion

        #region Link
        /// <summary>
        /// Add a new Link to the system
        /// </summary>
        /// <param name="link">The Link to add, all ids must be set</param>
        /// <returns>The added link</returns>
        Link AddLink(Link link);

        /// <summary>
        /// Delete a Link with the specified Id
        /// </summary>
        /// <param name="linkId">The Link Id</param>
        /// <returns>True if the Link was deleted</returns>
        bool DeleteLink(int linkId);

        /// <summary>
        /// Update the sortOrder for a Link
        /// </summary>
        /// <param name="linkId">The Link Id</param>
        /// <param name="index">The new index</param>
        /// <returns>The updated link</returns>
        Link UpdateLinkSortOrder(int linkId, int index);

        /// <summary>
        /// Gets the link with the specified Id
        /// </summary>
        /// <param name="linkId">The Link Id</param>
        /// <returns>The Link or null if the id was not found</returns>
        Link GetLink(int linkId);

        /// <summary>
        /// Gets all links in list.
        /// </summary>
        /// <param name="linkIds">The list of link ids.</param>
        /// <returns>List of links.</returns>
	    List<Link> GetLinks(List<int> linkIds);

        /// <summary>
        /// Gets all links with the specified EntityId as source or target
        /// </summary>
        /// <param name="entityId">The Entity Id</param>
        /// <returns>A list of all found Links</returns>
        List<Link> GetLinksForEntity(int entityId);

        /// <summary>
        /// Gets all links with the specified EntityId as target
        /// </summary>
        /// <param name="entityId">The Entity Id</param>
        /// <returns>A list of all found Links</returns>
        List<Link> GetInboundLinksForEntity(int entityId);

        /// <summary>
        /// Gets all links with the specified EntityId as source
        /// </summary>
        /// <param name="entityId">The Entity Id</param>
        /// <returns>A list of all found Links</returns>
        List<Link> GetOutboundLinksForEntity(int entityId);

		/// <summary>
		/// Finds out if a link between two entities exists.
		/// </summary>
		/// <param name="sourceEntityId">The source entity.</param>
		/// <param name="targetEntityId">The target entity.</param>
		/// <param name="linkEntityId">The link entity.</param>
		/// <param name="linkTypeId">The link type id.</param>
		/// <returns>True if the link exists.</returns>
	    bool LinkAlreadyExists(int sourceEntityId, int targetEntityId, int? linkEntityId, string linkTypeId);

		/// <summary>
		/// Gets the link based on source, target, link entity and link type.
		/// </summary>
		/// <param name="sourceEntityId">The source entity.</param>
		/// <param name="targetEntityId">The target entity.</param>
		/// <param name="linkEntityId">The link entity.</param>
		/// <param name="linkTypeId">The link type id.</param>
		/// <returns>The link, null if there is no link.</returns>
		Link FindLink(int sourceEntityId, int targetEntityId, int? linkEntityId, string linkTypeId);

        /// <summary>
        /// Deletes a list of links.
        /// </summary>
        /// <param name="linkIds">The list of the Ids of the links to delete</param>
        /// <returns>Returns True if deleting was sucessful. Also returns true if linkIds was empty.</returns>
        bool DeleteLinks(List<int> linkIds);

        /// <summary>
        /// Delete all links in the system. This is a very slow operation and should be used with caution
        /// </summary>
        /// <returns>True if the links were deleted</returns>
        bool DeleteAllLinks();

        /// <summary>
        /// Delete all links of a particular link type.  
        /// </summary>
        /// <param name="linkTypeId">The id of the Link type to delete</param>
        /// <returns>True if the Links were successfully deleted</returns>
        bool DeleteAllLinksForLinkType(string linkTypeId);

		/// <summary>
		/// Delete all inbound links for link type of the entity. 
		/// </summary>
		/// <param name="entityId">The Id of the entity</param>
		/// <param name="linkTypeId">The id of the Link type to delete</param>
		/// <returns>True if the Links were successfully deleted</returns>
		bool DeleteAllInboundLinksForLinkType(int entityId, string linkTypeId);

		/// <summary>
		/// Delete all outbound links for link type of the entity. 
		/// </summary>
		/// <param name="entityId">The Id of the entity</param>
		/// <param name="linkTypeId">The id of the Link type to delete</param>
		/// <returns>True if the Links were successfully deleted</returns>
		bool DeleteAllOutboundLinksForLinkType(int entityId, string linkTypeId);

        /// <summary>
        /// Adds a list of Links
        /// </summary>
        /// <param name="links">The List of Links to add</param>
        /// <returns>True if links was sucessfully added</returns>
        bool AddLinks(List<Link> links);

        /// <summary>
        /// Updates multiple Links
        /// </summary>
        /// <param name="links">The list of links to update.</param>
        /// <returns>True if the links was sucessfully updated</returns>
        bool UpdateLinks(List<Link> links);

        /// <summary>
        /// Inactivates a Link
        /// </summary>
        /// <param name="id">The Link Id</param>
        /// <returns>True if the operation was sucessful</returns>
        bool Inactivate(int id);

        /// <summary>
        /// Activates a Link
        /// </summary>
        /// <param name="id">The Link Id</param>
        /// <returns>True if the operation was sucessful</returns>
        bool Activate(int id);

        /// <summary>
        /// Add a new Link and sets the link sortOrder last
        /// </summary>
        /// <param name="link">The Link to add, all ids must be set</param>
        /// <returns>The added link</returns>
        Link AddLinkLast(Link link);

        /// <summary>
        /// Add a new Link and sets the link sortOrder first
        /// </summary>
        /// <param name="link">The Link to add, all ids must be set</param>
        /// <returns>The added link</returns>
        Link AddLinkFirst(Link link);

        /// <summary>
        /// Add a new Link and sets the link sortOrder to the specified index
        /// </summary>
        /// <param name="link">The Link to add, all ids must be set</param>
        /// <param name="index">The index</param>
        /// <returns>The added link</returns>
        Link AddLinkAt(Link link, int index);

        /// <summary>
        /// This method should be used in favor of a forloop with same link parameters and uppdating Id once would be enough.
        /// Add a bulk of new Links and sets the link sortOrder to the specified index.
        /// </summary>
        /// <param name="links">The Links to add, all ids must be set</param>
        /// <param name="index">The index</param>
        /// <returns>True if the links has been added</returns>
        bool AddLinksForEntityAndLinkTypeAt(List<Link> links, int index);

        /// <summary>
        /// Gets all outbound links for an entity with a specific link type. Use this for performance reasons instead of retrieving all links for entity and then find the 
        /// link with specified link type.
        /// </summary>
        /// <param name="entityId">The Entity Id</param>
        /// <param name="linkTypeId">The Link Type Id</param>
        /// <returns>A list of all found Links</returns>
        List<Link> GetOutboundLinksForEntityAndLinkType(int entityId, string linkTypeId);

        /// <summary>
        /// Gets links for entity with a specific link type as source.
        /// </summary>
        /// <param name="entityIds">List entities</param>
        /// <param name="linkTypeId">Link Type Id, if null loads links for all link types</param>
        /// <returns>A dictionary with list of links</returns>
        Dictionary<Entity, List<Link>> GetOutboundLinksForEntitiesAndLinkType(List<int> entityIds, string linkTypeId);

        /// <summary>
        /// Gets links for entity with a specific link type as target.
        /// </summary>
        /// <param name="entityIds">List entities</param>
        /// <param name="linkTypeId">Link Type Id, if null loads links for all link types</param>
        /// <returns>A dictionary with list of links</returns>
        Dictionary<Entity, List<Link>> GetInboundLinksForEntitiesAndLinkType(List<int> entityIds, string linkTypeId);

        /// <summary>
        /// Gets all links with the specified EntityIds as Link Entity
        /// </summary>
        /// <param name="entityIds">The Link Entity Ids</param>
        /// <returns>A list of all found Links</returns>
        Dictionary<Entity, List<Link>> GetLinksForLinkEntities(List<int> entityIds);

        /// <summary>
		/// Gets all links with the specified EntityId as target and of the specified link type.
		/// </summary>
		/// <param name="entityId">The Entity Id</param>
		/// <param name="linkTypeId">The Type Id</param>
		/// <returns>A list of all found Links</returns>
		List<Link> GetInboundLinksForEntityAndLinkType(int entityId, string linkTypeId);

		/// <summary>
		/// Gets the links for entity Id.
		/// </summary>
		/// <param name="linkEntityId">The link entity id.</param>
		/// <returns>All links that have the link Entity Id as specified.</returns>
		List<Link> GetLinksForLinkEntity(int linkEntityId);

		/// <summary>
		/// Gets the Links count for a specified LinkType.
		/// </summary>
		/// <param name="linkTypeId">The link type id.</param>
		/// <returns>Total no of Links</returns>
		int GetLinkCountForLinkType(string linkTypeId);
        #endregion

        #region Versioning
        /// <summary>
		/// Gets the completeness details for the entity.
		/// </summary>
		/// <param name="entityId">The entity id.</param>
		/// <returns>Details for all completeness rules for the entity.</returns>
	    List<CompletenessDetail> GetEntityCompletenessDetails(int entityId);

		/// <summary>
		/// Gets details for the links registred with the rule VaidationAssortmentEntityStructureCount
		/// </summary>
		/// <param name="entityId">The id of the entity.</param>
		/// <returns>Link Entity Id, total no of structure links.</returns>
		Dictionary<int, int> GetAssortmentLinkStructureCount(int entityId);

		/// <summary>
		/// Gets all outbound links for an entity with a specific link type and Link Entity. Use this for performance reasons instead of retrieving all links for entity and then find the 
		/// link with specified link type.
		/// </summary>
		/// <param name="entityId">The Entity Id</param>
		/// <param name="linkTypeId">The Link Type Id</param>
		/// <param name="linkEntityId">The Link entity Id</param>
		/// <returns>A list of all found Links</returns>
		List<Link> GetOutboundLinksForEntityAndLinkTypeAndLinkEntity(int entityId, string linkTypeId, int linkEntityId);

		/// <summary>
		/// Gets all links for a specific link type.
		/// </summary>
		/// <param name="linkTypeId">The Link Type Id</param>
		/// <returns>A list of all found Links</returns>
		List<Link> GetAllLinksForLinkType(string linkTypeId);

		/// <summary>
		/// Gets the link Ids for Link Type
		/// </summary>
		/// <param name="linkTypeId">The Link Type Id</param>
		/// <returns>A list of all found LinkIds</returns>
		List<int> GetAllLinkIdsForLinkType(string linkTypeId);
		#endregion

		#region LinkRuleDefinition
		/// <summary>
		/// Gets a LinkRuleDefinition by Id
		/// </summary>
		/// <param name="id">The LinkRuleDefinition Id</param>
		/// <returns>If found returns LinkRuleDefinition, otherwise null</returns>
		LinkRuleDefinition GetLinkRuleDefinition(int id);

		/// <summary>
		/// Gets all LinkRuleDefinitions that are stored for entity
		/// </summary>
		/// <param name="entityId">The Entity Id</param>
		/// <returns>A list of LinkRuleDefinitions</returns>
		List<LinkRuleDefinition> GetLinkRuleDefinitionsForEntity(int entityId);

		/// <summary>
		/// Get specific LinkRuleDefinition.
		/// </summary>
		/// <param name="entityId">The Entity Id</param>
		/// <param name="linkTypeId">The LinkType Id</param>
		/// <returns>Null or Definition</returns>
		LinkRuleDefinition GetLinkRuleDefinitionForEntityWithLinkTypeId(int entityId, string linkTypeId);

		/// <summary>
		/// Adds a new LinkRuleDefinition
		/// </summary>
		/// <param name="definition">The LinkRuleDefinition to add</param>
		/// <returns>The added LinkRuleDefinition</returns>
		LinkRuleDefinition AddLinkRuleDefinition(LinkRuleDefinition definition);

		/// <summary>
		/// Updates a LinkRuleDefinition
		/// </summary>
		/// <param name="definition">The LinkRuleDefinition to update</param>
		/// <returns>The updated LinkRuleDefinition</returns>
		LinkRuleDefinition UpdateLinkRuleDefinition(LinkRuleDefinition definition);

		/// <summary>
		/// Deletes a LinkRuleDefinition
		/// </summary>
		/// <param name="id">The LinkRuleDefinition Id</param>
		bool DeleteLinkRuleDefinition(int id);

		/// <summary>
		/// Get all LinkRuleDefinitions for system
		/// </summary>
		List<LinkRuleDefinition> GetAllLinkRuleDefinitions();

		/// <summary>
		/// Deletes all rules for a given LinkRuleDefinition
		/// </summary>
		LinkRuleDefinition DeleteAllRulesForLinkRuleDefinition(int definitionId);

		/// <summary>
		/// Sets all rules for LinkRuleDefintion.
		/// This method will first delete all existing rules for the definition and then set the new rules for the link rule definition
		/// </summary>
		LinkRuleDefinition SetLinkRuleDefinitionRules(int definitionId, List<LinkRule> rules);

		/// <summary>
		/// Sets all queries for LinkRuleDefintion.
		/// This method will first delete all existing queries for the definition and then set the new queries for the link rule definition
		/// </summary>
		LinkRuleDefinition SetLinkRuleDefinitionQueries(int definitionId, List<LinkRuleQuery> queries);

		/// <summary>
		/// For all rule definitions, update the links
		/// </summary>
		void UpdateLinksForLinkRuleDefinitions();
		#endregion

		#region Search
		/// <summary>
        /// Search for entities based on a Criteria
        /// </summary>
        /// <param name="critera">The Criteria to search with.</param>
        /// <param name="level">The LoadLevel the entities should be retrieved with.</param>
        /// <returns>List of Entities matching the search criteria.</returns>
        List<Entity> Search(Criteria critera, LoadLevel level);

        /// <summary>
        /// Search for entities based on a custom field search query.
        /// </summary>
        /// <param name="query">The Query to search with.</param>
        /// <param name="level">The LoadLevel the entities should be retrieved with.</param>
        /// <returns>List of Entities matching the search criteria.</returns>
        List<Entity> Search(Query.Query query, LoadLevel level);

        /// <summary>
        /// Search for entities based on a complex nested query.
        /// </summary>
        /// <param name="query">The Query to search with.</param>
        /// <param name="level">The LoadLevel the entities should be retrieved with.</param>
        /// <returns>List of Entities matching the complex search query.</returns>
        List<Entity> Search(ComplexQuery query, LoadLevel level);

        /// <summary>
        /// Search for entities based on link search query
        /// </summary>
        /// <param name="linkQuery">The Query to search with.</param>
        /// <param name="level">The LoadLevel the entities should be retrieved with.</param>
        /// <returns>List of Entities matching the link search query</returns>
        List<Entity> LinkSearch(LinkQuery linkQuery, LoadLevel level);

        /// <summary>
        /// Search entities by system variables
        /// </summary>
        /// <param name="systemQuery">The Query to search with.</param>
        /// <param name="level">The LoadLevel the entities should be retrieved with.</param>
        List<Entity> SystemSearch(SystemQuery systemQuery, LoadLevel level);

        /// <summary>
        /// Search for entities based on a CompletenessQuery
        /// </summary>
        /// <param name="query">The Query to search with.</param>
        /// <param name="level">The LoadLevel the entities should be retrieved with.</param>
        /// <returns>List of Entities matching the search criteria.</returns>
        List<Entity> SearchCompleteness(CompletenessQuery query, LoadLevel level);

        /// <summary>
        /// Search for entities based on a SpecificationQuery
        /// </summary>
        /// <param name="query">The Query to search with.</param>
        /// <param name="level">The LoadLevel the entities should be retrieved with.</param>
        /// <returns>List of Entities matching the search criteria.</returns>
        List<Entity> SearchSpecification(SpecificationQuery query, LoadLevel level);

        /// <summary>
        /// Handles search for the torlaNex Quicksearch field.
        /// </summary>
        /// <param name="searchString">The string to search with.</param>
        /// <returns>All the search result entities.</returns>
        List<Entity> QuickSearch(String searchString);

        /// <summary>
        /// Gets the quick search suggestion.
        /// </summary>
        /// <param name="prefix">The prefix.</param>
        /// <returns>The search suggestions.</returns>
        List<SearchSuggestion> GetQuickSearchSuggestion(string prefix);
	    #endregion

	    #region Variant
        /// <summary>
		/// Get Tasks Assigned to user
		/// </summary>
		/// <param name="username">The user name</param>
		/// <param name="maxAmount">The amount of tasks to get</param>
		/// <returns>List of TaskCategory</returns>
	    List<TaskCategory> GetTasksAssignedToUser(string username, int maxAmount);

        /// <summary>
        /// Get Tasks Created by user
        /// </summary>
        /// <param name="username">The user name</param>
        /// <param name="maxAmount">The amount of tasks to get</param>
        /// <returns>List of TaskCategory</returns>
        List<TaskCategory> GetTasksCreatedByUser(String username, int maxAmount);
        
        /// <summary>
        /// Get Tasks By user and Group Id.
        /// When a user is a member of a group, is the owner of created tasks 
        /// and is assigning the task to that group.
        /// The group is also owning the tasks. The tasks are not associated to user directly
        /// as the tasks will follow the group.
        /// </summary>
        /// <param name="username">The user name</param>
        /// This method is only given as an illustration of what can be done with platform. Can be extended to be used for Queues on Tasks.
        /// <param name="groupId">Define the group id. Group ids are not a fixed set, but can be extended by the client</param>
        /// <param name="maxAmount">The amount of tasks to get</param>
        /// <returns>List of TaskCategory</returns>
        List<TaskCategory> GetTasksByUserAndGroup(string username, String groupId, int maxAmount);
        #endregion

        #region Comment
        /// <summary>
        /// Get all Entity Comments in the system
        /// </summary>
        /// <returns>List of Comments</returns>
        List<Comment> GetAllEntityComments();

	    /// <summary>
	    /// Gets all comments for specific entity.
	    /// </summary>
	    /// <param name="entityId">The specified entity id.</param>
	    /// <returns>List of Comments</returns>
	    List<Comment> GetAllCommentsForEntity(int entityId);

        /// <summary>
        /// Add a comment to the database
        /// </summary>
        /// <param name="comment">The comment</param>
        /// <returns>Boolean for if insert was successful</returns>
        bool AddComment(Comment comment);

	    /// <summary>
	    /// Add a comment to the database
	    /// </summary>
	    /// <param name="comment">The comment</param>
	    /// <returns>Added comment including Id</returns>
	    Comment AddCommentWithResult(Comment comment);

        /// <summary>
        /// Delete a comment from the database
        /// </summary>
        /// <param name="id">The id of the comment.</param>
        /// <returns>Boolean IsDelete</returns>
        bool DeleteComment(int id);

        /// <summary>
        /// Returns if the Entity with the specified Entity Id has comments.
        /// </summary>
        /// <param name="entityId">The Entity Id</param>
        /// <returns>True if the entity has any comments</returns>
        bool EntityHasComment(int entityId);

        /// <summary>
        /// Delete all Entity comments for a specific Entity
        /// </summary>
        /// <param name="entityId">The Entity Id</param>
        /// <returns>True if the deletes were successful</returns>
        bool DeleteAllCommentsForEntity(int entityId);
        #endregion

        #region Specification
        /// <summary>
        /// Removes every specification field type at once.
        /// </summary>
        void DeleteAllSpecificationFieldTypes();

        /// <summary>
        /// Returns every specification field type defined in the system.
        /// </summary>
        List<SpecificationFieldType> GetAllSpecificationFieldTypes();

        /// <summary>
        /// Returns the specification field as stored after the update.
        /// </summary>
        SpecificationField UpdateSpecificationField(SpecificationField specificationField);

        /// <summary>
        /// Adds the field without returning it; fetch it afterwards with GetSpecificationField.
        /// </summary>
        void AddSpecificationField(SpecificationField field);

        /// <summary>
        /// Looks up one specification field by entity id and specification field type id.
        /// </summary>
        SpecificationField GetSpecificationField(int entityId, string specificationFieldTypeId);

        /// <summary>
        /// Returns every specification field stored for the entity.
        /// </summary>
        List<SpecificationField> GetSpecificationFieldsForEntity(int entityId);

        /// <summary>
        /// Returns the specification field types taken from the template that applies to the
        /// entity.
        /// </summary>
        List<SpecificationFieldType> GetSpecificationTemplateFieldTypes(int entityId);

        /// <summary>
        /// A separate variant of the template field type lookup, used for format lists.
        /// </summary>
        List<SpecificationFieldType> GetSpecificationTemplateFieldTypesForFormatList(int entityId);

        /// <summary>
        /// Takes a string id, unlike the int ids used for entities.
        /// </summary>
        SpecificationFieldType GetSpecificationFieldType(string specificationFieldTypeId);

        /// <summary>
        /// Returns the field type as added.
        /// </summary>
        SpecificationFieldType AddSpecificationFieldType(SpecificationFieldType specFieldType);

        /// <summary>
        /// Deletes one field type, identified by its string id.
        /// </summary>
        void DeleteSpecificationFieldType(string specificationFieldTypeId);

        /// <summary>
        /// Returns the field type as updated.
        /// </summary>
        SpecificationFieldType UpdateSpecificationFieldType(SpecificationFieldType specificationFieldType);

        /// <summary>
        /// The bool comes first, ahead of the template id and field id; mind the argument order.
        /// </summary>
        void EnableSpecificationTemplateFieldType(bool enabled, int specificationTemplateId, string specificationFieldId);

        /// <summary>
        /// Reads the flag that EnableSpecificationTemplateFieldType sets.
        /// </summary>
        bool GetIsEnabledSpecificationTemplateFieldType(int specificationTemplateId, string specificationFieldId);

        /// <summary>
        /// Formats the entity's value for the given field type; the overload below takes an
        /// explicit culture.
        /// </summary>
        string GetFormattedValue(SpecificationFieldType specificationFieldType, int entityId);

        /// <summary>
        /// Same as GetFormattedValue but formats with the culture passed in ci.
        /// </summary>
        string GetFormattedValueWithCultureInfo(SpecificationFieldType specificationFieldType, int entityId, CultureInfo ci);

        /// <summary>
        /// Copies the source entity's specification fields to each target; the result is not
        /// returned, so callers get no per-target outcome.
        /// </summary>
        void CopySpecificationFields(
            int sourceEntityId,
            List<int> targetEntityIds);
        #endregion

        #region Categories
        /// <summary>
        /// Gets all available specification categories.
        /// </summary>
        /// <returns>All categories.</returns>
        List<Category> GetAllSpecificationCategories();

        /// <summary>
        /// Gets a specification category by id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>The found category or null.</returns>
        Category GetSpecificationCategory(string id);

        /// <summary>
        /// Adds a new category.
        /// </summary>
        /// <param name="category">The category to add.</param>
        /// <returns>The newly added category.</returns>
        Category AddSpecificationCategory(Category category);

        /// <summary>
        /// Updates a specification category
        /// </summary>
        /// <param name="category">The category with update.</param>
        /// <returns>The update category.</returns>
        Category UpdateSpecificationCategory(Category category);

        /// <summary>
        /// Deletes the specification category.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>True on success.</returns>
        bool DeleteSpecificationCategory(string id);

        /// <summary>
        /// Deletes all specification categories.
        /// </summary>
        /// <returns>True on success.</returns>
        bool DeleteAllSpecificationCategories();

        /// <summary>
        /// Gets the specification formatted html.
        /// </summary>
        /// <param name="specificationEntityId">The specification entity id.</param>
        /// <param name="entityId">The entity id.</param>
        /// <param name="ci">The cultureInfo.</param>
        /// <returns>The html.</returns>
        string GetSpecificationAsHtml(int specificationEntityId, int entityId, CultureInfo ci);

        /// <summary>
        /// Gets all specification field types for a given specification category.
        /// </summary>
        /// <param name="categoryId">The category id.</param>
        /// <returns>A list of specification field types, if any.</returns>
        List<SpecificationFieldType> GetAllSpecificationFieldTypesForCategory(string categoryId);
        #endregion
    }
}
