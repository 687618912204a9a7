using System.Collections.Generic;
using System.ServiceModel;
using torlaNex.Remoting.Dto;
using System.Globalization;
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Objects;
using torlaNex.Remoting.Query;

namespace torlaNex.Remoting.Contract
{
    /// <summary>
    /// Represents a service for accessing and manipulating entity,field and link structures, together with additional data such as comments, specifications and log data.
    /// </summary>
    [ServiceContract(Namespace = "http://torlaNex.ServiceModel.Data")]
    public interface IDataService
    {
        /// <summary>
        /// Adds an entity.
        /// </summary>
        /// <param name="entity">Entity to add.</param>
        /// <returns>The added entity with updated ID.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoEntity AddEntity(Entity entity);

        /// <summary>
        /// Adds a list of entities.
        /// </summary>
        /// <param name="entities">The entities to add.</param>
        /// <param name="performValidate">Perform validation rules</param>
        /// <param name="performCompleteness">Update completeness level</param>
        /// <returns>The added entities.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> AddEntities(List<Entity> entities, bool performValidate, bool performCompleteness);

        /// <summary>
        /// Imports an entity file according to the provided import configuration.
        /// </summary>
        /// <param name="fileImportConfigurationModel"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(RevisionFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(EntityLockedFault))]
        [FaultContract(typeof(SecurityFault))]
        string ImportEntityFile(FileImportConfigModel fileImportConfigurationModel, byte[] file);

        /// <summary>
        /// Returns the results of an import batch.
        /// </summary>
        /// <param name="batchId"></param>
        /// <param name="errorsOnly"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(RevisionFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(EntityLockedFault))]
        [FaultContract(typeof(SecurityFault))]
        byte[] GetImportFileResults(string batchId, bool errorsOnly);

        /// <summary>
        /// Returns the list of batches from all imports returned as a string formatted as json
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(RevisionFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(EntityLockedFault))]
        [FaultContract(typeof(SecurityFault))]
        string GetImportFileBatches();

        /// <summary>
        /// Returns the list of entity actions statuses for a batch. Returned as a dictionary with the entity action as key and the status as value
        /// </summary>
        /// <param name="batchId"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(RevisionFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(EntityLockedFault))]
        [FaultContract(typeof(SecurityFault))]
        Dictionary<string, string> GetBatchStatuses(string batchId);

        /// <summary>
        /// Yields an entity.
        /// </summary>
        /// <param name="id">ID of the entity to retrieve.</param>
        /// <param name="level">How far down to load fields and links.</param>
        /// <returns>Entity.</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        DtoEntity GetEntity(int id, LoadLevel level);

        /// <summary>
        /// Deletes an entity.
        /// </summary>
        /// <param name="id">ID of the entity to delete.</param>
        /// <returns>True if success, false otherwise.</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteEntity(int id);

        /// <summary>
        /// Deletes all entities.
        /// </summary>
        /// <returns>True if success, false otherwise.</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllEntities();

        /// <summary>
        /// Updates an entity.
        /// </summary>
        /// <param name="entity">Entity to update</param>
        /// <returns>The updated entity.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(RevisionFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(EntityLockedFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoEntity UpdateEntity(Entity entity);

        /// <summary>
        /// Updates the fields for entity.
        /// </summary>
        /// <param name="fields">Fields to update. Fields must have the same entity id.</param>
        /// <returns>Updated entity.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(RevisionFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(EntityLockedFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoEntity UpdateFieldsForEntity(List<Field> fields);

        /// <summary>
        /// Gets a field for an entity.
        /// </summary>
        /// <param name="entityId">ID of the entity which contains the field.</param>
        /// <param name="fieldTypeId">Field type Id of the field to retrieve.</param>
        /// <returns>Field.</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoField GetField(int entityId, string fieldTypeId);

        /// <summary>
        /// Gets the value of a field for an entity.
        /// </summary>
        /// <param name="entityId">ID of the entity which contains the field.</param>
        /// <param name="fieldTypeId">Field type Id of the field to retrieve.</param>
        /// <returns>The field value.</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        object GetFieldValue(int entityId, string fieldTypeId);

        /// <summary>
        /// Yields all fields for an entity that exists in database.
        /// </summary>
        /// <param name="entityId">ID of the entity to retrieve.</param>
        /// <returns>List of fields.</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoField> GetFieldsForEntity(int entityId);

        /// <summary>
        /// Yields all fields for an entity that exists in database.
        /// </summary>
        /// <param name="entityId">ID of the entity to retrieve.</param>
        /// <param name="fieldTypeIds">If provided will only return specific fieldtypes.</param>
        /// <returns>List of fields.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoField> GetFields(int entityId, List<string> fieldTypeIds);

        /// <summary>
        /// Returns a complete list of the field revision history for the provided field.
        /// </summary>
        /// <param name="entityId">ID of the entity.</param>
        /// <param name="fieldTypeId">Platform specific id for the field to retrieve.</param>
        /// <returns>Ordered list of field objects.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<Field> GetFieldHistory(int entityId, string fieldTypeId);

        /// <summary>
        /// Returns a list of old field revisions as fieldrevision. Can return a limited number of revisions (oldest first).
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="fieldTypeId"></param>
        /// <param name="maxNumberOfRevisions"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<FieldRevision> GetFieldRevisions(int entityId, string fieldTypeId, int maxNumberOfRevisions);

        /// <summary>
        /// Gets all the fields according to the provided field type id.
        /// </summary>
        /// <param name="fieldTypeId">Platform specific id for the field to get.</param>
        /// <returns>List of fields.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoField> GetAllFieldsByFieldType(string fieldTypeId);

        /// <summary>
        /// Creates a new version of the provided entity. 
        /// Note: After invoking this method, the entity save method must be invoked explicitly
        /// </summary>
        /// <param name="entityId">ID of the entity.</param>
        /// <returns>The updated entity.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoEntity CreateNewVersion(int entityId);

        /// <summary>
        /// Returns a specific entity version from history.
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoEntity GetEntityVersion(int entityId, int version);

        /// <summary>
        /// Returns the entity containing a specific unique value.
        /// </summary>
        /// <param name="fieldTypeId"></param>
        /// <param name="value"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        DtoEntity GetEntityByUniqueValue(string fieldTypeId, string value, LoadLevel level);

        /// <summary>
        /// Returns all entities with ID included in the id list.
        /// </summary>
        /// <param name="idList"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> GetEntities(List<int> idList, LoadLevel level);

        /// <summary>
        /// Locks an entity.
        /// </summary>
        /// <param name="id">ID of entity to lock.</param>
        /// <param name="username">Username of the user that wants to lock the entity.</param>
        /// <returns>The entity. Null if entity was already locked.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoEntity LockEntity(int id, string username);

        /// <summary>
        /// Unlocks an entity.
        /// </summary>
        /// <param name="id">ID of entity to unlock.</param>
        /// <returns>The entity. Null if entity was already unlocked.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoEntity UnLockEntity(int id);

        /// <summary>
        /// Unlocks entities in a collection.
        /// </summary>
        /// <param name="entityIds">Enumerable collection of entity ids.</param>
        /// <returns>True if all entities has been unlocked successfully.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        bool UnLockEntities(List<int> entityIds);

        /// <summary>
        /// Yields all locked entities.
        /// </summary>
        /// <returns>Entity collection containing all locked entities.</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> GetAllLockedEntities();

        /// <summary>
        /// Yields all locked entities locked by a specific user.
        /// </summary>
        /// <returns>Entity collection containing all locked entities</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> GetAllLockedEntitiesForUser(string username);

        /// <summary>
        /// Gets all entities according to the provided entity type id.
        /// </summary>
        /// <param name="entityTypeId">Platform specific entity type id.</param>
        /// <param name="level">How far down to load fields and links.</param>
        /// <returns>List of entities.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> GetAllEntitiesForEntityType(string entityTypeId, LoadLevel level);

        /// <summary>
        /// Gets a number of entities according to the provided entity type id.
        /// </summary>
        /// <param name="maxCount">Number of entities of the type to load.</param>
        /// <param name="entityTypeId">Platform specific entity type id.</param>
        /// <param name="level">How far down to load fields and links.</param>
        /// <returns>List of entities.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> GetEntitiesForEntityType(int maxCount, string entityTypeId, LoadLevel level);

        /// <summary>
        /// Gets resource entities recursively for a Light Board and loads fields up to the board level.
        /// </summary>
        /// <param name="entityId">ID of the board entity.</param>
        /// <param name="includeSubEntitesResources">If this parameter set to true, resources of sub entities will be loaded as well.</param>
        /// <returns>List of entities.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> GetResourcesForLightBoard(int entityId, bool includeSubEntitesResources);

        /// <summary>
        /// Gets resource entities recursively for a Light Board and loads fields up to the board level.
        /// </summary>
        /// <param name="entityIds">IDs of the board entities.</param>
        /// <param name="includeSubEntitesResources">If this parameter set to true, resources of sub entities will be loaded as well.</param>
        /// <returns>List of entities.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> GetEntityResourcesForLightBoard(List<int> entityIds, bool includeSubEntitesResources);

        /// <summary>
        /// Gets resources for an Entity.
        /// </summary>
        /// <param name="entityId">ID of entity to get resources for.</param>
        /// <returns>List of resource entities.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> GetResourcesForEntity(int entityId);

        /// <summary>
        /// Gets resources for a list of entities.
        /// </summary>
        /// <param name="entityIds">IDs of Entities to get the related resources for.</param>
        /// <returns>List of resource entities.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> GetResourcesForEntities(List<int> entityIds);


        /// <summary>
        /// Yields all history for an entity.
        /// </summary>
        /// <param name="entityId">ID of the entity to retrieve.</param>
        /// <returns>List of entity histories.</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<EntityHistory> GetEntityHistory(int entityId);

        /// <summary>
        /// Sets the field set for an entity.
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="fieldSetId"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoEntity SetEntityFieldSet(int entityId, string fieldSetId);

        /// <summary>
        /// Removes the field set for an entity.
        /// </summary>
        /// <param name="entityId"></param>
        /// <returns>The Entity</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoEntity RemoveEntityFieldSet(int entityId);

        /// <summary>
        /// Sets an entity segment.
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="segmentId"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        Entity SetEntitySegment(int entityId, int segmentId);

        /// <summary>
        /// Sets a segment.
        /// </summary>
        /// <param name="entityIds"></param>
        /// <param name="segmentId"></param>
        /// <returns>True on success; otherwise false.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        bool SetSegmentForEntities(List<int> entityIds, int segmentId);

        /// <summary>
        /// Sets a main picture to an entity
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="resourceId"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoEntity SetMainPicture(int entityId, int resourceId);

        /// <summary>
        /// Gets entity count for entity type.
        /// </summary>
        /// <param name="entityTypeId">Entity type to find total count for.</param>
        /// <returns>Entity total count.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        int GetEntityCountForEntityType(string entityTypeId);


        /// <summary>
        /// Gets entity ids for entity type.
        /// </summary>
        /// <param name="entityTypeId">Entity type to find entity ids for.</param>
        /// <returns>A list of entities ids.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<int> GetAllEntityIdsForEntityType(string entityTypeId);

        /// <summary>
        /// Gets all values for a field.
        /// </summary>
        /// <param name="fieldTypeId">Field type to get field values for.</param>
        /// <returns>List of strings.</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<string> GetAllFieldValuesForField(string fieldTypeId);

        /// <summary>
        /// Gets all values for a field case sensitive.
        /// </summary>
        /// <param name="fieldTypeId">Field type to get field values for.</param>
        /// <returns>List of strings.</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<string> GetAllFieldValuesForFieldCaseSensitive(string fieldTypeId);

        /// <summary>
        /// Recalculates the display values for entity names, fields, links and if the entity has a main image
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        void ReCalculateDisplayValuesForAllEntities();

        /// <summary>
        /// Recalculates the main image for all entities according to the rules in the package.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        void ReCalculateMainPictureForAllEntities();

        //Link operations
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoLink AddLink(Link link);

        /// <summary>
        /// Deletes a single link by its ID. The declared faults mirror DeleteLinks, so one delete
        /// and a batch delete give a client the same typed faults to handle.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteLink(int linkId);

        /// <summary>
        /// Moves a link to a new position among its siblings. Unlike the AddLinkAt family, no
        /// ArgumentFault is declared here. Argument problems therefore cannot reach a WCF client as
        /// a typed ArgumentFault from this operation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoLink UpdateLinkSortOrder(int linkId, int index);

        /// <summary>
        /// Looks up one link by ID. Only DataAccessFault and SecurityFault are declared, so a
        /// client catching typed faults needs handlers for just those two.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoLink GetLink(int linkId);

        /// <summary>
        /// Batch form of GetLink. No ArgumentFault is declared, so problems with the ID list cannot
        /// surface as a typed ArgumentFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoLink> GetLinks(List<int> linkIds);

        /// <summary>
        /// Gets links for an entity
        /// </summary>
        /// <param name="entityId">Entity to get links for.</param>
        /// <returns>List of all links related to the entity.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoLink> GetLinksForEntity(int entityId);

        /// <summary>
        /// Gets all inbound links for an entity.
        /// </summary>
        /// <param name="entityId">Entity to get inbound links for.</param>
        /// <returns>List of inbound links related to the entity.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoLink> GetInboundLinksForEntity(int entityId);

        /// <summary>
        /// Gets all outbound links for an entity.
        /// </summary>
        /// <param name="entityId">Entity to get outbound links for.</param>
        /// <returns>List of outbound links related to the entity.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoLink> GetOutboundLinksForEntity(int entityId);

        /// <summary>
        /// Indicates if a link already exsists.
        /// </summary>
        /// <param name="sourceEntityId">Source entity id.</param>
        /// <param name="targetEntityId">Target entity id.</param>
        /// <param name="linkEntityId">Link entity id.</param>
        /// <param name="linkTypeId">Link type id.</param>
        /// <returns>True if exists; otherwise false.</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool LinkAlreadyExists(int sourceEntityId, int targetEntityId, int? linkEntityId, string linkTypeId);

        /// <summary>
        /// Finds the link according to parameters.
        /// </summary>
        /// <param name="sourceEntityId">Source entity id.</param>
        /// <param name="targetEntityId">Target entity id.</param>
        /// <param name="linkEntityId">Link entity id.</param>
        /// <param name="linkTypeId">Link type id.</param>
        /// <returns>The link if found; otherwise null.</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoLink FindLink(int sourceEntityId, int targetEntityId, int? linkEntityId, string linkTypeId);

        /// <summary>
        /// Deletes links.
        /// </summary>
        /// <param name="linkIds">Enumerable collection of link ids.</param>
        /// <returns>True if deletion was successful.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteLinks(List<int> linkIds);

        /// <summary>
        /// Deletes all links.
        /// </summary>
        /// <returns>True if deletion was successful.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllLinks();

        /// <summary>
        /// Deletes all links for a specific link type.
        /// </summary>
        /// <param name="linkTypeId">Link type to delete links for.</param>
        /// <returns>True if deletion was successful, otherwise false.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllLinksForLinkType(string linkTypeId);

        /// <summary>
        /// Adds a link between two entities.
        /// </summary>
        /// <param name="links">Links to add.</param>
        /// <returns>True if success; otherwise false.</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        bool AddLinks(List<Link> links);

        /// <summary>
        /// Updates links.
        /// </summary>
        /// <param name="links">Links to update.</param>
        /// <returns>True if success; otherwise false.</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        bool UpdateLinks(List<Link> links);

        /// <summary>
        /// Inactivates an entity for an specific id.
        /// </summary>
        /// <param name="id">Id of the entity to inactivate.</param>
        /// <returns>True if action was successful, otherwise false.</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        bool Inactivate(int id);

        /// <summary>
        /// Activates an entity for an specific id.
        /// </summary>
        /// <param name="id">Id of theentity to activate.</param>
        /// <returns>True if action was successful, otherwise false.</returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        bool Activate(int id);

        /// <summary>
        /// Add new link to last index
        /// </summary>
        /// <param name="link"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoLink AddLinkLast(Link link);

        /// <summary>
        /// Add new link to first index
        /// </summary>
        /// <param name="link"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoLink AddLinkFirst(Link link);

        /// <summary>
        /// Add link at index
        /// </summary>
        /// <param name="link"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoLink AddLinkAt(Link link, int index);

        /// <summary>
        /// Add links for a certain entity and link type at index
        /// </summary>
        /// <param name="links"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(OperationCancelledFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        bool AddLinksForEntityAndLinkTypeAt(List<Link> links, int index);

        /// <summary>
        /// Returns the outbound links of one entity, narrowed to a single link type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoLink> GetOutboundLinksForEntityAndLinkType(int entityId, string linkTypeId);

        /// <summary>
        /// Batch form of GetOutboundLinksForEntityAndLinkType. The result is keyed by the entity
        /// DTO rather than by its int ID, so callers usually look entries up through the DTO's own
        /// ID rather than by key identity.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        Dictionary<DtoEntity, List<DtoLink>> GetOutboundLinksForEntitiesAndLinkType(List<int> entityIds, string linkTypeId);

        /// <summary>
        /// Inbound counterpart of GetOutboundLinksForEntitiesAndLinkType, with the same dictionary
        /// shape keyed by entity DTO.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        Dictionary<DtoEntity, List<DtoLink>> GetInboundLinksForEntitiesAndLinkType(List<int> entityIds, string linkTypeId);

        /// <summary>
        /// Returns links grouped under each requested entity, taking link entity IDs. Like the two
        /// operations above, the map is keyed by DTO and not by ID.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        Dictionary<DtoEntity, List<DtoLink>> GetLinksForLinkEntities(List<int> entityIds);

        /// <summary>
        /// Returns the inbound links of one entity, narrowed to a single link type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoLink> GetInboundLinksForEntityAndLinkType(int entityId, string linkTypeId);

        /// <summary>
        /// Returns the links that use the given entity as their link entity. This is the single-ID
        /// form of GetLinksForLinkEntities.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoLink> GetLinksForLinkEntity(int linkEntityId);

        /// <summary>
        /// Counts the links of one link type. Use this instead of GetAllLinksForLinkType when only
        /// the size is needed, so the full link list is not transferred.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        int GetLinkCountForLinkType(string linkTypeId);

        /// <summary>
        /// Get completeness details for an entity.
        /// </summary>
        /// <param name="entityId"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CompletenessDetail> GetEntityCompletenessDetails(int entityId);

        /// <summary>
        /// Returns a map of int to int for the given entity. The contract does not state what the
        /// keys and values mean.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        Dictionary<int, int> GetAssortmentLinkStructureCount(int entityId);

        /// <summary>
        /// Outbound links narrowed by both link type and link entity. The int parameter matches the
        /// nullable linkEntityId used by FindLink, but here it is required.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoLink> GetOutboundLinksForEntityAndLinkTypeAndLinkEntity(int entityId, string linkTypeId, int linkEntityId);

        /// <summary>
        /// Returns every link of a type in one response. The message size grows with the link
        /// count, so GetAllLinkIdsForLinkType or GetLinkCountForLinkType are lighter when full
        /// links are not needed.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoLink> GetAllLinksForLinkType(string linkTypeId);

        /// <summary>
        /// IDs-only form of GetAllLinksForLinkType, suited to paging through links with GetLinks.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<int> GetAllLinkIdsForLinkType(string linkTypeId);

        /// <summary>
        /// Reads one link rule definition by its int ID.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        LinkRuleDefinition GetLinkRuleDefinition(int id);

        /// <summary>
        /// Returns every link rule definition that applies to the given entity.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<LinkRuleDefinition> GetLinkRuleDefinitionsForEntity(int entityId);

        /// <summary>
        /// Single-result form of GetLinkRuleDefinitionsForEntity, narrowed by link type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        LinkRuleDefinition GetLinkRuleDefinitionForEntityWithLinkTypeId(int entityId, string linkTypeId);

        /// <summary>
        /// Returns the stored definition, so callers take the result rather than reusing the
        /// instance they sent.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        LinkRuleDefinition AddLinkRuleDefinition(LinkRuleDefinition definition);

        /// <summary>
        /// Returns the definition as stored after the update.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        LinkRuleDefinition UpdateLinkRuleDefinition(LinkRuleDefinition definition);

        /// <summary>
        /// Deletes one link rule definition and reports the outcome as a bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteLinkRuleDefinition(int id);

        /// <summary>
        /// Lists all link rule definitions. ArgumentFault is declared even though there are no
        /// arguments.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<LinkRuleDefinition> GetAllLinkRuleDefinitions();

        /// <summary>
        /// Clears the rules of a definition and returns the definition that results.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        LinkRuleDefinition DeleteAllRulesForLinkRuleDefinition(int definitionId);

        /// <summary>
        /// Sets the rules of a definition from the list given and returns the updated definition.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        LinkRuleDefinition SetLinkRuleDefinitionRules(int definitionId, List<LinkRule> rules);

        /// <summary>
        /// Query counterpart of SetLinkRuleDefinitionRules, with the same returned shape.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        LinkRuleDefinition SetLinkRuleDefinitionQueries(int definitionId, List<LinkRuleQuery> queries);

        /// <summary>
        /// Takes no input and returns nothing. Callers learn of failure only through the declared
        /// faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        void UpdateLinksForLinkRuleDefinitions();

        /// <summary>
        /// Gets a collection of entities matching the provided criteria.
        /// </summary>
        /// <param name="critera">Criteria.</param>
        /// <param name="level">How far down to load fields and links.</param>
        [OperationContract(Name = "SearchByCriteria")]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> Search(Criteria critera, LoadLevel level);

        /// <summary>
        /// Gets a collection of entities matching the provided querie.
        /// </summary>
        /// <param name="query">Query.</param>
        /// <param name="level">How far down to load fields and links.</param>
        /// <returns>Collection of entities.</returns>
        [OperationContract(Name = "SearchByQuery")]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> Search(Query.Query query, LoadLevel level);

        /// <summary>
        /// Gets a collection of entities matching the provided complex querie.
        /// </summary>
        /// <param name="query">Query.</param>
        /// <param name="level">How far down to load fields and links.</param>
        /// <returns>Collection of entities.</returns>
        [OperationContract(Name = "ComplexQuery")]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> Search(ComplexQuery query, LoadLevel level);

        /// <summary>
        /// Gets a collection of entities matching the provided link querie.
        /// </summary>
        /// <param name="linkQuery">Link Query.</param>
        /// <param name="level">How far down to load fields and links.</param>
        /// <returns>Collection of entities.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> LinkSearch(LinkQuery linkQuery, LoadLevel level);

        /// <summary>
        /// Gets a collection of entities matching the provided systemQuerie.
        /// </summary>
        /// <param name="systemQuery">Query.</param>
        /// <param name="level">How far down to load fields and links.</param>
        /// <returns>Collection of entities.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> SystemSearch(SystemQuery systemQuery, LoadLevel level);

        /// <summary>
        /// Gets a collection of entities matching the provided completeness criteria.
        /// </summary>
        /// <param name="query">Completeness Query.</param>
        /// <param name="level">How far down to load fields and links.</param>
        /// <returns>Collection of entities.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> SearchCompleteness(CompletenessQuery query, LoadLevel level);

        /// <summary>
        /// Gets a collection of entities matching the provided specification criteria.
        /// </summary>
        /// <param name="query">Specification Query.</param>
        /// <param name="level">How far down to load fields and links.</param>
        /// <returns>Collection of entities.</returns>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> SearchSpecification(SpecificationQuery query, LoadLevel level);
        /// <summary>
        /// Executes a quick search
        /// </summary>
        /// <param name="searchString">Searchword</param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntity> QuickSearch(string searchString);

        /// <summary>
        /// Returns suggestions for a quick search prefix. Only SecurityFault is declared, as with
        /// QuickSearch, so data access errors cannot reach a client as a typed DataAccessFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        List<SearchSuggestion> GetQuickSearchSuggestion(string prefix);

        /// <summary>
        /// maxAmount caps how many task results come back for tasks assigned to the user. Results
        /// are grouped as task categories.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<DtoTaskCategory> GetTaskAssignedToUser(string username, int maxAmount);

        /// <summary>
        /// Same cap and category grouping as GetTaskAssignedToUser, but for tasks the user created.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<DtoTaskCategory> GetTaskCreatedByUser(string username, int maxAmount);

        /// <summary>
        /// Task lookup narrowed by both user and group, with the same maxAmount cap.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<DtoTaskCategory> GetTasksByUserAndGroup(string username, string groupId, int maxAmount);

        #region Comment

        /// <summary>
        /// Returns comments for all entities in one response, so the message size grows with the
        /// total comment count.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<Comment> GetAllEntityComments();

        /// <summary>
        /// Comments for a single entity.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<Comment> GetAllCommentsForEntity(int entityId);

        /// <summary>
        /// Reports success only as a bool. Use AddCommentWithResult when the stored comment is
        /// needed.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        bool AddComment(Comment comment);

        /// <summary>
        /// Same as AddComment, but returns the stored Comment instead of a bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        Comment AddCommentWithResult(Comment comment);

        /// <summary>
        /// Deletes one comment by its int ID.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteComment(int id);

        /// <summary>
        /// Cheaper than GetAllCommentsForEntity when only the existence of comments matters.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool EntityHasComment(int entityId);

        /// <summary>
        /// Removes every comment of one entity and reports the outcome as a bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllCommentsForEntity(int entityId);
        #endregion

        #region Specification
        /// <summary>
        /// Removes all specification field types and returns nothing, so failure surfaces only as
        /// one of the declared faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        void DeleteAllSpecificationFieldTypes();

        /// <summary>
        /// Lists every specification field type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        List<SpecificationFieldType> GetAllSpecificationFieldTypes();

        /// <summary>
        /// Returns the specification field as stored after the update.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        SpecificationField UpdateSpecificationField(SpecificationField specificationField);

        /// <summary>
        /// Unlike UpdateSpecificationField, this returns nothing, so the stored field has to be
        /// read back with GetSpecificationField.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        void AddSpecificationField(SpecificationField field);

        /// <summary>
        /// A specification field is addressed by entity ID together with a string field type ID.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        SpecificationField GetSpecificationField(int entityId, string specificationFieldTypeId);

        /// <summary>
        /// All specification fields of one entity.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        List<SpecificationField> GetSpecificationFieldsForEntity(int entityId);

        /// <summary>
        /// Field types on the specification template for the given entity.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        List<SpecificationFieldType> GetSpecificationTemplateFieldTypes(int entityId);

        /// <summary>
        /// Variant of GetSpecificationTemplateFieldTypes used for format lists. It takes the same
        /// entity ID.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        List<SpecificationFieldType> GetSpecificationTemplateFieldTypesForFormatList(int entityId);

        /// <summary>
        /// Reads one field type by its string ID.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        SpecificationFieldType GetSpecificationFieldType(string specificationFieldTypeId);

        /// <summary>
        /// Returns the field type as stored, so callers take the result rather than reusing the
        /// instance they sent.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        SpecificationFieldType AddSpecificationFieldType(SpecificationFieldType specFieldType);

        /// <summary>
        /// Deletes one field type and returns nothing, so failure surfaces only as one of the
        /// declared faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        void DeleteSpecificationFieldType(string specificationFieldTypeId);

        /// <summary>
        /// Returns the field type as stored after the update.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        SpecificationFieldType UpdateSpecificationFieldType(SpecificationFieldType specificationFieldType);

        /// <summary>
        /// Enable the specification field type on the specificationTemplate
        /// </summary>
        /// <param name="enabled"></param>
        /// <param name="specificationTemplateId"></param>
        /// <param name="specificationFieldId"></param>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        void EnableSpecificationTemplateFieldType(bool enabled, int specificationTemplateId, string specificationFieldId);

        /// <summary>
        /// Checks if the specification field type is enabled on the specificationTemplate
        /// </summary>
        /// <param name="specificationTemplateId"></param>
        /// <param name="specificationFieldId"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        bool GetIsEnabledSpecificationTemplateFieldType(int specificationTemplateId, string specificationFieldId);

        /// <summary>
        /// Formats a specification value for an entity without a culture argument. Use
        /// GetFormattedValueWithCultureInfo to choose the culture explicitly.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        string GetFormattedValue(SpecificationFieldType specificationFieldType, int entityId);

        /// <summary>
        /// Same as GetFormattedValue, with an explicit CultureInfo controlling formatting.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        string GetFormattedValueWithCultureInfo(SpecificationFieldType specificationFieldType, int entityId, CultureInfo ci);

        /// <summary>
        /// Copies specification field values from one entity to one or more target entities. Target entities must have the
        /// same entity type as source entity.
        /// </summary>
        /// <param name="sourceEntityId"></param>
        /// <param name="targetEntityIds"></param>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        void CopySpecificationFields(int sourceEntityId, List<int> targetEntityIds);

        #region Category

        /// <summary>
        /// Lists all specification categories. Category IDs are strings, unlike entity and link
        /// IDs.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<Category> GetAllSpecificationCategories();

        /// <summary>
        /// Reads one category by its string ID.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        Category GetSpecificationCategory(string id);

        /// <summary>
        /// Returns the stored category, so callers take the result rather than reusing the instance
        /// they sent.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        Category AddSpecificationCategory(Category category);

        /// <summary>
        /// Returns the category as stored after the update.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        Category UpdateSpecificationCategory(Category category);

        /// <summary>
        /// Deletes one category and reports the outcome as a bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteSpecificationCategory(string id);

        /// <summary>
        /// Removes every specification category and reports the outcome as a bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllSpecificationCategories();

        #endregion

        /// <summary>
        /// Renders a specification for an entity as an HTML string in the given culture. The
        /// specification entity and the target entity are passed as separate IDs.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        string GetSpecificationAsHtml(int specificationEntityId, int entityId, CultureInfo ci);

        /// <summary>
        /// Field types belonging to one category, taking the string category ID.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<SpecificationFieldType> GetAllSpecificationFieldTypesForCategory(string categoryId);
        #endregion

        #region Planner

        /// <summary>
        /// Dates travel as plain strings, so their format must agree between client and service.
        /// filters maps a string key to a further map of string to string arrays.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<PlannerEntity> GetPlannerGanttData(string[] dimensions, Dictionary<string, Dictionary<string, string[]>> filters, string[] groups, string barTitleFieldType, string fromDate, string toDate);

        #endregion
    }
}
