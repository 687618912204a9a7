using System.Collections.Generic;
using System.ServiceModel;
using torlaNex.Remoting.Dto;
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Objects;
using torlaNex.Remoting.Query;

namespace torlaNex.Remoting.Contract.v2
{
	/// <summary>
	/// The namespace is part of the wire contract: WCF uses it for the SOAP action and the message
	/// element names. Changing it, or renaming an operation, breaks every client generated against
	/// this contract. New behaviour is therefore added as a new operation, such as the V2 methods
	/// here, rather than by changing an existing signature.
	/// </summary>
	[ServiceContract(Namespace = "http://torlaNex.ServiceModel.DataV2")]
	public interface IDataServiceV2
	{
		#region Entity

		/// <summary>
		/// The FaultContract attributes list the only typed faults a client can catch as
		/// FaultException of that fault type. Any other exception reaches the client as an untyped
		/// fault. Removing a FaultContract from an operation changes what existing clients can
		/// handle.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoEntity AddEntity(Entity entity);

		/// <summary>
		/// V2 counterpart of AddEntity, taking the DTO shape instead of Entity. Both stay on the
		/// contract side by side because they are separate WCF operations with separate names. Keep
		/// the fault list in step with AddEntity.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoEntity AddEntityV2(DtoEntity entity);

		/// <summary>
		/// Batch form of AddEntity. The two flags are passed through per call, so a caller can skip
		/// validation or the completeness calculation for bulk loads.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> AddEntities(List<Entity> entities, bool performValidate, bool performCompleteness);

		/// <summary>
		/// Batch form of AddEntityV2, taking the same two flags as AddEntities.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> AddEntitiesV2(List<DtoEntity> entities, bool performValidate, bool performCompleteness);

		/// <summary>
		/// Starts a file import from the raw bytes and returns a string. That string is what
		/// GetImportFileResults and GetBatchStatuses take as their batch id. The file is sent whole
		/// inside one message, so its size is bounded by the binding's message size quota.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(RevisionFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(EntityLockedFault))]
		[FaultContract(typeof(SecurityFault))]
		string ImportEntityFile(FileImportConfigModel fileImportConfigurationModel, byte[] file);

		/// <summary>
		/// Takes a batch id of the kind ImportEntityFile returns, and returns the result file as
		/// bytes. When errorsOnly is true, only the error rows are requested.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(RevisionFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(EntityLockedFault))]
		[FaultContract(typeof(SecurityFault))]
		byte[] GetImportFileResults(string batchId, bool errorsOnly);

		/// <summary>
		/// Returns the batches as a single string rather than a typed list. Clients have to parse
		/// that string themselves.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(RevisionFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(EntityLockedFault))]
		[FaultContract(typeof(SecurityFault))]
		string GetImportFileBatches();

		/// <summary>
		/// Status lookup for one import batch, keyed by string. The key and value meanings are not
		/// typed by the contract.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(RevisionFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(EntityLockedFault))]
		[FaultContract(typeof(SecurityFault))]
		Dictionary<string, string> GetBatchStatuses(string batchId);

		/// <summary>
		/// Get the specified entity
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SecurityFault))]
		[FaultContract(typeof(DataAccessFault))]
		DtoEntity GetEntity(int id, LoadLevel level);

		/// <summary>
		/// Deletes the specified entity.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteEntity(int id);

		/// <summary>
		/// Deletes all entities. For test purpose.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllEntities();

		/// <summary>
		/// Updates the specified entity.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(RevisionFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(EntityLockedFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoEntity UpdateEntity(Entity entity);

		/// <summary>
		/// DTO counterpart of UpdateEntity. It declares the same faults, including RevisionFault
		/// and EntityLockedFault, for concurrent edits and locks held by others.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(RevisionFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(EntityLockedFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoEntity UpdateEntityV2(DtoEntity entity);

		/// <summary>
		/// Updates several fields in one call and returns a single DtoEntity. This implies the
		/// fields are expected to belong to one entity.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(RevisionFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(EntityLockedFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoEntity UpdateFieldsForEntity(List<Field> fields);

		/// <summary>
		/// DTO counterpart of UpdateFieldsForEntity, with the same single-entity return.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(RevisionFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(EntityLockedFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoEntity UpdateFieldsForEntityV2(List<DtoField> fields);

		/// <summary>
		/// Gets the specified field.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoField GetField(int entityId, string fieldTypeId);

		/// <summary>
		/// Gets the specified field.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		object GetFieldValue(int entityId, string fieldTypeId);

		/// <summary>
		/// Gets the specified field.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoFieldValue GetDtoFieldValue(int entityId, string fieldTypeId);

		/// <summary>
		/// Gets all the fields from the specified entity. Only the most recent revision of each field is returned.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoField> GetFieldsForEntity(int entityId);

		/// <summary>
		/// Gets the specified fields from the specified entity. Only the most recent revision of each field is returned.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoField> GetFields(int entityId, List<string> fieldTypeIds);

		/// <summary>
		/// Returns Remoting.Objects.Field, written fully qualified to avoid a clash with another
		/// Field type in the imported namespaces. GetFieldHistoryV2 returns the DTO shape instead.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<Remoting.Objects.Field> GetFieldHistory(int entityId, string fieldTypeId);

		/// <summary>
		/// DTO form of GetFieldHistory, taking the same arguments.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoField> GetFieldHistoryV2(int entityId, string fieldTypeId);

		/// <summary>
		/// Gets the specified number of the latest revisions of the specified field (most recent first). If the maxNumberOfRevisions parameter is set to 0 all revisions are returned.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<FieldRevision> GetFieldRevisions(int entityId, string fieldTypeId, int maxNumberOfRevisions);

		/// <summary>
		/// Gets all fields with the specified field type that exists in the system, if no fields exists an empty list is returned.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoField> GetAllFieldsByFieldType(string fieldTypeId);

		#region Versions

		/// <summary>
		/// Creates new version of an entity
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoEntity CreateNewVersion(int entityId);

		/// <summary>
		/// Gets a version for an entity
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoEntity GetEntityVersion(int entityId, int version);

		#endregion

		/// <summary>
		/// Gets the specified entity based on the unique value of the specified field.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SecurityFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		DtoEntity GetEntityByUniqueValue(string fieldTypeId, string value, LoadLevel level);

		/// <summary>
		/// Gets the entities specified by the id list.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> GetEntities(List<int> idList, LoadLevel level);

		/// <summary>
		/// Locks the entity for the given username. Updates to a locked entity are the ones that
		/// declare EntityLockedFault.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoEntity LockEntity(int id, string username);

		/// <summary>
		/// Takes no username, unlike LockEntity.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoEntity UnLockEntity(int id);

		/// <summary>
		/// Bulk unlock, returning only a bool rather than the affected entities.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		bool UnLockEntities(List<int> entityIds);

		/// <summary>
		/// Returns the locked entities across all users, while GetAllLockedEntitiesForUser narrows
		/// this to one username.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> GetAllLockedEntities();

		/// <summary>
		/// Filters the locked entities by the username that was passed to LockEntity.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> GetAllLockedEntitiesForUser(string username);

		/// <summary>
		/// Gets all the entities of a particular entity type. 
		/// Entity types  ENTITY_TYPE_SEGMENT, ENTITY_TYPE_RELATION and ENTITY_TYPE_CHANNEL will always have load level LoadLevel.Minimal since these entities has no fields.
		/// </summary>
		/// <param name="entityTypeId">Possible values are: ENTITY_TYPE_PRODUCT, ENTITY_TYPE_ITEM, ENTITY_TYPE_CATEGORY, ENTITY_TYPE_RESOURCE, ENTITY_TYPE_SEGMENT, ENTITY_TYPE_RELATION and ENTITY_TYPE_CHANNEL</param>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> GetAllEntitiesForEntityType(string entityTypeId, LoadLevel level);

		/// <summary>
		/// Gets the specified number of entities of a particular entity type. 
		/// Entity types  ENTITY_TYPE_SEGMENT, ENTITY_TYPE_RELATION and ENTITY_TYPE_CHANNEL will always have load level LoadLevel.Minimal since these entities has no fields.
		/// </summary>
		/// <param name="maxCount">0 = all entities.</param>
		/// <param name="entityTypeId">Possible values are: ENTITY_TYPE_PRODUCT, ENTITY_TYPE_ITEM, ENTITY_TYPE_CATEGORY, ENTITY_TYPE_RESOURCE, ENTITY_TYPE_SEGMENT, ENTITY_TYPE_RELATION and ENTITY_TYPE_CHANNEL</param>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> GetEntitiesForEntityType(int maxCount, string entityTypeId, LoadLevel level);

		/// <summary>
		/// The parameter name spelling "includeSubEntitesResources" is part of the wire message.
		/// Renaming it changes the contract for clients.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> GetResourcesForLightBoard(int entityId, bool includeSubEntitesResources);

		/// <summary>
		/// Multi-entity form of GetResourcesForLightBoard. It uses the same flag and the same
		/// parameter name caution.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> GetEntityResourcesForLightBoard(List<int> entityIds, bool includeSubEntitesResources);

		/// <summary>
		/// Gets all resources for the specified entity if the resources has Thumbnail type = File, FileThumbnailUrl_resource fieldvalue will contain the thumbnail URL. 
		/// If the resources has any other Thumbnail type the thumbnail will be base-64 encoded and placed in the field ThumbnailImage_resource.
		/// The fields; ResourceFilename_resource, FileId_resource and ThumbnailImage_resource will always be there with fieldvalues.
		/// If the specified entity is an Item it returns the resources for the specified Item as well as all resources connected to its ancestors.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> GetResourcesForEntity(int entityId);

		/// <summary>
		/// Gets all resources for the specified entity ids if the resources has Thumbnail type = File, FileThumbnailUrl_resource fieldvalue will contain the thumbnail URL. 
		/// If the resources has any other Thumbnail type the thumbnail will be base-64 encoded and placed in the field ThumbnailImage_resource.
		/// The fields; ResourceFilename_resource, FileId_resource and ThumbnailImage_resource will always be there with fieldvalues.
		/// If the specified entity is an Item it returns the resources for the specified Item as well as all resources connected to its ancestors.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> GetResourcesForEntities(List<int> entityIds);

		/// <summary>
		/// Gets the history for the specified entity.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<EntityHistory> GetEntityHistory(int entityId);

		/// <summary>
		/// Sets the fieldset for the entity and returns the entity. Throws an exception if the entity already has a fieldset.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoEntity SetEntityFieldSet(int entityId, string fieldSetId);

		/// <summary>
		/// Removes the fieldset from the entity and retuns the entity. 
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoEntity RemoveEntityFieldSet(int entityId);

		/// <summary>
		/// Sets the segment for the entity, pass 0 to collection to remove segment.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		Entity SetEntitySegment(int entityId, int segmentId);

		/// <summary>
		/// Sets the segment for the entities, pass 0 to collection to remove segment.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		bool SetSegmentForEntities(List<int> entityIds, int segmentId);

		/// <summary>
		/// Sets the main picture for a item. 
		/// </summary>
		/// <returns>The updated entity</returns>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoEntity SetMainPicture(int entityId, int resourceId);

		/// <summary>
		/// Returns the number of entities of a specified entity type
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		int GetEntityCountForEntityType(string entityTypeId);

		/// <summary>
		/// Returns the entity ids for all entities of specified entity type
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<int> GetAllEntityIdsForEntityType(string entityTypeId);

		/// <summary>
		/// OBSOLETE - Use Search instead.
		/// Returns the unique values for the FieldType. 
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<string> GetAllFieldValuesForField(string fieldTypeId);

		/// <summary>
		/// OBSOLETE - Use Search instead.
		/// Returns the unique values for the FieldType. The values are returned with exakt same caseing as values stored in torlaNex PIM.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<string> GetAllFieldValuesForFieldCaseSensitive(string fieldTypeId);

		/// <summary>
		/// Recalculates DisplayValues for all entities according to EntityDisplayTemplateFieldTypes.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		void ReCalculateDisplayValuesForAllEntities();

		/// <summary>
		/// Recalculates main picture for all entities.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		void ReCalculateMainPictureForAllEntities();

		#endregion Entity

		#region Link

		/// <summary>
		/// Adds a link between the Source Entity and the Target Entity and returns the link. 
		/// If both entities are types of Items the Source ParentId must be set to the currently valid parentId.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoLink AddLink(Link link);

		/// <summary>
		/// DTO counterpart of AddLink, with the same rule that item-to-item links need the source
		/// ParentId set to the current parent.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoLink AddLinkV2(DtoLink link);

		/// <summary>
		/// Deletes the specified link.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteLink(int linkId);

		/// <summary>
		/// Updates the sort order.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoLink UpdateLinkSortOrder(int linkId, int index);

		/// <summary>
		/// Gets link with the specified Id. 
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoLink GetLink(int linkId);

		/// <summary>
		/// Gets links with the specified Ids. 
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoLink> GetLinks(List<int> linkIds);

		/// <summary>
		/// Gets all the links for the entity. If the entity is a item the links from its ancestors are included.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoLink> GetLinksForEntity(int entityId);

		/// <summary>
		/// Gets all the links where the target entity is the entity, targetEntity = entity
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoLink> GetInboundLinksForEntity(int entityId);

		/// <summary>
		/// Gets all the outbound links for the specified entity. If the entity is a item the links from its ancestors are included. 
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoLink> GetOutboundLinksForEntity(int entityId);

		/// <summary>
		/// Returns true if a link already exists between specified source entity, target entity and link entity
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool LinkAlreadyExists(int sourceEntityId, int targetEntityId, int? linkEntityId, string linkTypeId);

		/// <summary>
		/// Finds the link between specified source entity, target entity and link entity
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoLink FindLink(int sourceEntityId, int targetEntityId, int? linkEntityId, string linkTypeId);

		/// <summary>
		/// Deletes the links specified by the list of ints. 
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteLinks(List<int> linkIds);

		/// <summary>
		/// Deletes the all links for all link types from the specified link entity. 
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllLinks();

		/// <summary>
		/// Deletes the all links for the specified link type from the specified link entity. 
		/// In case this link is a container due to links to other entities. Also links of this link type on the other end are deleted. 
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllLinksForLinkType(string linkTypeId);

		/// <summary>
		/// Deletes all links for the specified link type on the specified entity. All outbound links or all inbound links are deleted, depending if the link type has Cardinality.ManyToOne or Cardinality.OneToMany. 
		/// The Source End or the Target End for the link is not important. pass in either side.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllInboundLinksForLinkType(int entityId, string linkTypeId);

		/// <summary>
		/// Outbound counterpart of DeleteAllInboundLinksForLinkType, taking the same entity id and
		/// link type pair.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllOutboundLinksForLinkType(int entityId, string linkTypeId);

		/// <summary>
		/// Add a list of links between the Source Entity and the Target Entity. If both entities are types of Items the Source ParentId must be set to the currently valid parentId.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		bool AddLinks(List<Link> links);

		/// <summary>
		/// DTO counterpart of AddLinks.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		bool AddLinksV2(List<DtoLink> links);

		/// <summary>
		/// Batch update of links, returning only success or failure rather than the updated links.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		bool UpdateLinks(List<Link> links);

		/// <summary>
		/// DTO counterpart of UpdateLinks.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		bool UpdateLinksV2(List<DtoLink> links);

		/// <summary>
		/// Sets the end of the link to Inactive.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		bool Inactivate(int id);

		/// <summary>
		/// Sets the end of the link to Active.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		bool Activate(int id);

		/// <summary>
		/// Adds the link at the end of the sort order. AddLinkFirst and AddLinkAt place it at the
		/// start or at a given index.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoLink AddLinkLast(Link link);

		/// <summary>
		/// DTO counterpart of AddLinkLast.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoLink AddLinkLastV2(DtoLink link);

		/// <summary>
		/// Adds the link at the start of the sort order.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoLink AddLinkFirst(Link link);

		/// <summary>
		/// DTO counterpart of AddLinkFirst.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoLink AddLinkFirstV2(DtoLink link);

		/// <summary>
		/// The index is a position in the link sort order, the same kind of value
		/// UpdateLinkSortOrder takes.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoLink AddLinkAt(Link link, int index);

		/// <summary>
		/// DTO counterpart of AddLinkAt.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoLink AddLinkAtV2(DtoLink link, int index);

		/// <summary>
		/// Inserts a group of links at one index in the sort order. The name implies they share an
		/// entity and a link type.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		bool AddLinksForEntityAndLinkTypeAt(List<Link> links, int index);

		/// <summary>
		/// DTO counterpart of AddLinksForEntityAndLinkTypeAt.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(OperationCancelledFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		bool AddLinksForEntityAndLinkTypeAtV2(List<DtoLink> links, int index);

		/// <summary>
		/// Outbound links of one link type for one entity. The multi-entity form is
		/// GetOutboundLinksForEntitiesAndLinkType.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoLink> GetOutboundLinksForEntityAndLinkType(int entityId, string linkTypeId);

		/// <summary>
		/// WCF serializes a Dictionary as a list of key/value pairs, so DtoEntity works here as a
		/// data contract key rather than a hashed lookup. A client rebuilding the map gets key
		/// equality from its own copy of DtoEntity. Both this method and the inbound one take the
		/// same ids and link type and differ only in direction.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		Dictionary<DtoEntity, List<DtoLink>> GetOutboundLinksForEntitiesAndLinkType(List<int> entityIds, string linkTypeId);

		/// <summary>
		/// Inbound counterpart of GetOutboundLinksForEntitiesAndLinkType with the same argument
		/// shape. The same caution applies to DtoEntity serving as a dictionary key on the client
		/// side.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		Dictionary<DtoEntity, List<DtoLink>> GetInboundLinksForEntitiesAndLinkType(List<int> entityIds, string linkTypeId);

		/// <summary>
		/// Keyed by DtoEntity, as in the two methods above. This one takes no link type, so it
		/// gathers links of every type for the given link entities.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		Dictionary<DtoEntity, List<DtoLink>> GetLinksForLinkEntities(List<int> entityIds);

		/// <summary>
		/// Gets all inbound links for the specified entity of a particular link type. If the entity is a item the links from its ancestors are included.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoLink> GetInboundLinksForEntityAndLinkType(int entityId, string linkTypeId);

		/// <summary>
		/// Gets all the links connect to the linkEntity
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoLink> GetLinksForLinkEntity(int linkEntityId);

		/// <summary>
		/// Gets the number of Links in the system for a particular linktype
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		int GetLinkCountForLinkType(string linkTypeId);

		/// <summary>
		/// Gets the completeness details for the specified entity based on all active completeness conditions.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoCompletenessDetail> GetEntityCompletenessDetails(int entityId);

		/// <summary>
		/// Returns an int-to-int map for the entity. The contract does not name what the keys and
		/// counts refer to.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Dictionary<int, int> GetAssortmentLinkStructureCount(int entityId);

		/// <summary>
		/// Gets the outbound links for the specified entity, linktype and linkentity
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoLink> GetOutboundLinksForEntityAndLinkTypeAndLinkEntity(int entityId, string linkTypeId, int linkEntityId);

		/// <summary>
		/// Gets all links in the system for a certain linktype.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoLink> GetAllLinksForLinkType(string linkTypeId);

		/// <summary>
		/// Gets all link IDs in the system for a certain linktype.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<int> GetAllLinkIdsForLinkType(string linkTypeId);

		#endregion Link

		#region LinkRuleDefinition

		/// <summary>
		/// Gets a specific LinkRuleDefinition
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		LinkRuleDefinition GetLinkRuleDefinition(int id);

		/// <summary>
		/// Returns all LinkRuleDefinitions related to the provided entity.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<LinkRuleDefinition> GetLinkRuleDefinitionsForEntity(int entityId);

		/// <summary>
		/// Returns the LinkRuleDefinition based on entityid and linktype.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		LinkRuleDefinition GetLinkRuleDefinitionForEntityWithLinkTypeId(int entityId, string linkTypeId);

		/// <summary>
		/// Adds a Linkruledefinition and returns it
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		LinkRuleDefinition AddLinkRuleDefinition(LinkRuleDefinition definition);

		/// <summary>
		/// Updates a linkruledefinition and returns it
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		LinkRuleDefinition UpdateLinkRuleDefinition(LinkRuleDefinition definition);

		/// <summary>
		/// Deletes a linkruledefinition.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteLinkRuleDefinition(int id);

		/// <summary>
		/// Returns all linkruledefinitions
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<LinkRuleDefinition> GetAllLinkRuleDefinitions();

		/// <summary>
		/// Deletes all LinkRules belonging to a LinkRuleDefinition and returns the definition. 
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		LinkRuleDefinition DeleteAllRulesForLinkRuleDefinition(int definitionId);

		/// <summary>
		/// Set the LinkRuleDefinition rules to the specified rules and returns the LinkRuleDefinition.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		LinkRuleDefinition SetLinkRuleDefinitionRules(int definitionId, List<LinkRule> rules);

		/// <summary>
		/// Set the LinkRuleDefinition Queries to the specified queries and returns the LinkRuleDefinition. 
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		LinkRuleDefinition SetLinkRuleDefinitionQueries(int definitionId, List<LinkRuleQuery> queries);

		/// <summary>
		/// Evaluates the LinkRuleDefinitions and updates the inverse links for the LinkRules connected to the definitions
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		void UpdateLinksForLinkRuleDefinitions();

		#endregion LinkRuleDefinition

		#region Search

		/// <summary>
		/// Search MetaData and entities.
		/// </summary>
		[OperationContract(Name = "SearchByCriteria")]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> Search(Criteria critera, LoadLevel level);

		/// <summary>
		/// Search MetaData and entities.
		/// </summary>
		[OperationContract(Name = "SearchByQuery")]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> Search(Query.Query query, LoadLevel level);

		/// <summary>
		/// Search 
		/// </summary>
		[OperationContract(Name = "ComplexQuery")]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> Search(ComplexQuery query, LoadLevel level);

		/// <summary>
		/// Performs link query search and returns entities with specified loadlevel.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> LinkSearch(LinkQuery linkQuery, LoadLevel level);

		/// <summary>
		/// Performs link query search and returns entities with specified loadlevel. Requires system user.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> SystemSearch(SystemQuery systemQuery, LoadLevel level);

		/// <summary>
		/// Search entities that match specified completeness query with specified load level.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> SearchCompleteness(CompletenessQuery query, LoadLevel level);

		/// <summary>
		/// Search entities for a specification with specified load level.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> SearchSpecification(SpecificationQuery query, LoadLevel level);

		/// <summary>
		/// Performs a search for all entities that has a part of its name or unique value that matches the searchstring.
		/// </summary>
		/// <remarks>This uses a cache for best performance.</remarks>
		[OperationContract]
		[FaultContract(typeof(SecurityFault))]
		List<DtoEntity> QuickSearch(string searchString);

		/// <summary>
		/// Performs a search for all entities that has a part of its name or unique value that matches the searchstring.
		/// </summary>
		/// <returns>A list of entityId and mainPicture if applicable and a string with the prefix highlighted
		/// </returns>
		/// <remarks>This uses a cache for best performance.</remarks>
		[OperationContract]
		[FaultContract(typeof(SecurityFault))]
		List<SearchSuggestion> GetQuickSearchSuggestion(string prefix);

		/// <summary>
		/// OBSOLETE
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SecurityFault))]
		[FaultContract(typeof(DataAccessFault))]
		List<DtoTaskCategory> GetTaskAssignedToUser(string username, int maxAmount);

		/// <summary>
		/// OBSOLETE
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SecurityFault))]
		[FaultContract(typeof(DataAccessFault))]
		List<DtoTaskCategory> GetTaskCreatedByUser(string username, int maxAmount);

		/// <summary>
		/// OBSOLETE
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SecurityFault))]
		[FaultContract(typeof(DataAccessFault))]
		List<DtoTaskCategory> GetTasksByUserAndGroup(string username, string groupId, int maxAmount);

		#endregion Search

		#region Comments

		/// <summary>
		/// Returns all comments in the system
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<Comment> GetAllEntityComments();

		/// <summary>
		/// Returns all comments connected to a specified entity 
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<Comment> GetAllCommentsForEntity(int entityId);

		/// <summary>
		/// Adds a comment
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		bool AddComment(Comment comment);

		/// <summary>
		/// Adds a comment and returns the created entity.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		Comment AddCommentWithResult(Comment comment);

		/// <summary>
		/// Deletes a comment
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteComment(int id);

		/// <summary>
		/// Checks if the entity has a comment making the entity indicate in the frontend
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool EntityHasComment(int entityId);

		/// <summary>
		/// Deletes all comments of a specific entity
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllCommentsForEntity(int entityId);

		#endregion

		#region Specification Fields

		/// <summary>
		/// Deletes all specificaiton FieldTypes
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		void DeleteAllSpecificationFieldTypes();

		/// <summary>
		/// Gets all SpecificationFieldTypes from the system including all different datatypes
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoSpecificationFieldType> GetAllSpecificationFieldTypes();

		/// <summary>
		/// Gets all SpecificationFieldTypes from the system including all different datatypes that are in the SpecificationTemplate the specified entity is based on, if the entity is not based on any SpecificationTemplate or has not fieldset it returns an empty list.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoSpecificationFieldType> GetSpecificationFieldTypesForEntity(int entityId);

		/// <summary>
		/// Update a specification field belonging to an entity
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoSpecificationField UpdateSpecificationField(DtoSpecificationField specificationField);

		/// <summary>
		/// Adds the specification fields
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		void AddSpecificationField(DtoSpecificationField field);

		/// <summary>
		/// Gets a specific specification field from an entity
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoSpecificationField GetSpecificationField(int entityId, string specificationFieldTypeId);

		/// <summary>
		/// Gets all specification fields that an entity has data for
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoSpecificationField> GetSpecificationFieldsForEntity(int entityId);

		/// <summary>
		/// Gets all specdefinitions for an entity including the ones the entity has not been given any data for yet
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoSpecificationFieldType> GetSpecificationTemplateFieldTypes(int entityId);

		/// <summary>
		/// Return all Specification fields based on the entity's Specification Template, also if it is Index, Mandatory or Default
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoSpecificationFieldType> GetSpecificationTemplateFieldTypesForFormatList(int entityId);

		/// <summary>
		/// Returns the SpecificationFieldType with the specified Id
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoSpecificationFieldType GetSpecificationFieldType(string specificationFieldTypeId);

		/// <summary>
		/// Adds a SpecificationFieldType and returns it
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoSpecificationFieldType AddSpecificationFieldType(DtoSpecificationFieldType specFieldType);

		/// <summary>
		/// Deleted a SpecificationFieldType
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		void DeleteSpecificationFieldType(string specificationFieldTypeId);

		/// <summary>
		/// Updates a SpecificationFieldType
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoSpecificationFieldType UpdateSpecificationFieldType(DtoSpecificationFieldType specificationFieldType);

		/// <summary>
		/// Because SpecificationFieldTypes are unique a SpecificationFieldType can have a different set of Index, Mandatory and Default settings for different SpecificationTemplates. The SpecificationFieldType has to exist in the template to use this method.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		void EnableSpecificationTemplateFieldType(bool enabled, int specificationTemplateId, string specificationFieldId);

		/// <summary>
		/// Read side of EnableSpecificationTemplateFieldType, taking the same template id and field
		/// id pair.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		bool GetIsEnabledSpecificationTemplateFieldType(int specificationTemplateId, string specificationFieldId);

		/// <summary>
		/// Gets the formatted value as a string
		/// </summary>
		/// <param name="specificationFieldType">The SpecificationFieldType. Because SpecificationFieldTypes are unique a SpecificationFieldType can have a different set of Index, Mandatory and Default settings for different SpecificationTemplates. The SpecificationFieldType has to exist in the same SpecificationTemplate as the entity specified above.</param>
		/// <param name="entityId">The entity that has a SpecificationTemplate that the SpecificationFieldType exists in.</param>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		string GetFormattedValue(DtoSpecificationFieldType specificationFieldType, int entityId);

		/// <summary>
		/// Gets the value formatted to the culture specified.
		/// </summary>
		/// <param name="specificationFieldType">The SpecificationFieldType. Because SpecificationFieldTypes are unique a SpecificationFieldType can have a different set of Index, Mandatory and Default settings for different SpecificationTemplates. The SpecificationFieldType has to exist in the same SpecificationTemplate as the entity specified above.</param>
		/// <param name="entityId">The entity that has a SpecificationTemplate that the SpecificationFieldType exists in.</param>
		/// <param name="ci">The culture that the value should be formatted to. Only works for FieldTypes using DataTypes DateTime, Decimal, Double, Integer or LocaleString</param>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		string GetFormattedValueWithCultureInfo(DtoSpecificationFieldType specificationFieldType, int entityId, string ci);

		/// <summary>
		/// Copies specification fields from one source entity to each target entity in the list,
		/// and returns nothing.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		void CopySpecificationFields(int sourceEntityId, List<int> targetEntityIds);

		#endregion

		#region Specification Categories

		/// <summary>
		/// Retrieves the complete list of SpecificationCategories.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoCategory> GetAllSpecificationCategories();

		/// <summary>
		/// Retrieves the specified SpecificationCategory.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoCategory GetSpecificationCategory(string id);

		/// <summary>
		/// Adds the specified SpecificationCategory. The SpecificationCategory must have a unique Id.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoCategory AddSpecificationCategory(DtoCategory category);

		/// <summary>
		/// Updates the specified SpecificationCategory.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		DtoCategory UpdateSpecificationCategory(DtoCategory category);

		/// <summary>
		/// Deletes the SpecificationCategory with the specified Id.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteSpecificationCategory(string id);

		/// <summary>
		/// Deletes all SpecificationCategories in the system. Returns false if no SpecificationCategory exists.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllSpecificationCategories();

		/// <summary>
		/// Gets all the specification fields with data for a certain entity formatted as a string
		/// </summary>
		/// <param name="specificationEntityId">The id of the specification of which the specification value should would be retrieved</param>
		/// <param name="entityId">The id of the entity to which the specification is attached</param>
		/// <param name="ci">The current culture of the user</param>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		string GetSpecificationAsHtml(int specificationEntityId, int entityId, string ci);

		/// <summary>
		/// Gets all the specification fieldtypes with data for a certain specification category
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DtoSpecificationFieldType> GetAllSpecificationFieldTypesForCategory(string categoryId);

		#endregion

		#region Planner

		/// <summary>
		/// Retrieves a list of planner entities that is to be displayed in a gantt-chart
		/// </summary>
		/// <param name="dimensions">The dimensions to group the entities on</param>
		/// <param name="filters">The complete set of filters that are applied to the data</param>
		/// <param name="groups">The different groups/rows that are sorted on</param>
		/// <param name="barTitleFieldType">The field to display on the labels in the gantt-chart</param>
		/// <param name="fromDate">The from date in the span of data to display on the gantt-chart</param>
		/// <param name="toDate">The to date in the span of data to display on the gantt-chart</param>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<PlannerEntity> GetPlannerGanttData(string[] dimensions, Dictionary<string, Dictionary<string, string[]>> filters, string[] groups, string barTitleFieldType, string fromDate, string toDate);

		#endregion
	}
}
