/*
 * Client side of IDataService: forwards calls on entities, fields, links, link rules, searches,
 * tasks, comments, specifications and planner data to a remote endpoint through DataServiceProxy,
 * and turns the DTOs it gets back into model objects with DtoFactory. Converting an entity or a
 * link needs the full lists of entity types and link types, and these are fetched from
 * manager.ModelService each time a conversion runs. Field conversions look up a single field type
 * and entity type instead. Links pass through the private CopyLink before they are sent, so their
 * source and target travel as ids only. Apart from the proxy, the only local state is a cache of
 * specification categories, which the category methods fill lazily and keep up to date, and which
 * ReloadCache drops.
 */
using torlaNex.Remoting.Dto;
using torlaNex.Remoting.Proxy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using torlaNex.Remoting.Objects;
using torlaNex.Remoting.Query;
using System.Globalization;

namespace torlaNex.Remoting
{
    /// <exclude />
    public class DataService : IDataService
    {
        /// <summary>
        /// Supplies ModelService, whose entity type, link type and field type lookups every
        /// DTO-to-model conversion here depends on, and DataService, which is used to fetch
        /// specification field types when rebuilding specification fields.
        /// </summary>
        private readonly ItorlaNexManager manager;

        /// <summary>
        /// Holds the specification categories between calls. It is not readonly because ReloadCache
        /// replaces the whole object instead of clearing it.
        /// </summary>
        private Cache cache;

        /// <summary>
        /// Internal, so instances come from the owning manager, which passes itself in. The proxy
        /// is built from the WCF binding and endpoint address given here, and the category cache
        /// starts empty.
        /// </summary>
        internal DataService(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress, ItorlaNexManager manager)
        {
            this.Proxy = new DataServiceProxy(binding, remoteAddress);
            this.cache = new Cache();
            this.manager = manager;
        }

        /// <exclude />
        internal DataServiceProxy Proxy { get; set; }

        ///<inheritdoc />
        public void ReloadCache()
        {
            // Replacing the object resets both the category list and its loaded flag in one step,
            // so the next GetAllSpecificationCategories call goes to the server again.
            this.cache = new Cache();
        }

        ///<inheritdoc />
        public Entity AddEntity(Entity entity)
        {
            // A null entity returns null at once, with no remote call.
            if (entity == null)
            {
                return null;
            }

            // Only Fields, EntityType, FieldSetId and Segment are carried into the copy. Any Id,
            // Links or other property set on the argument is not part of the add request, and the
            // caller's object is not changed.
            Entity copyEntity = new Entity
            {
                Fields = entity.Fields,
                EntityType = entity.EntityType,
                FieldSetId = entity.FieldSetId,
                Segment = entity.Segment
            };

            // AddEntityV2 takes and returns an entity DTO. A null reply is passed on to the caller
            // as null.
            var result = this.Proxy.AddEntityV2(DtoFactory.DtoFromEntity(copyEntity));

            if (result == null)
            {
                return null;
            }

            // Rebuilding the entity needs every entity type and link type, so each successful add
            // costs two extra ModelService lookups after the remote call.
            var resultEntity = DtoFactory.EntityFromDto(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public Entity SetEntitySegment(int entityId, int segmentId)
        {
            // The proxy already returns a model Entity here, so the result is handed back without
            // any DTO conversion.
            return this.Proxy.SetEntitySegment(entityId, segmentId);
        }

        ///<inheritdoc />
        public bool SetSegmentForEntities(List<int> entityIds, int segmentId)
        {
            // A null or empty id list returns false without contacting the server. The caller
            // cannot tell this apart from a false reply from the proxy.
            if (entityIds == null || entityIds.Count == 0)
            {
                return false;
            }

            return this.Proxy.SetSegmentForEntities(entityIds, segmentId);
        }

        ///<inheritdoc />
        public List<Entity> AddEntities(List<Entity> entities, bool performValidate, bool performCompleteness)
        {
            // Null or empty input returns null, not an empty list. This differs from most of the
            // list-returning reads below.
            if (entities == null || entities.Count == 0)
            {
                return null;
            }

            // Unlike AddEntity, the entities are converted as given, without being copied first.
            // The validation and completeness flags go to the server unchanged.
            var result = this.Proxy.AddEntitiesV2(DtoFactory.DtosFromEntities(entities), performValidate, performCompleteness);

            if (result == null)
            {
                return null;
            }

            // Every returned DTO is mapped back in one call, using one fetch of the entity type
            // and link type lists.
            return DtoFactory.EntitiesFromDtos(result, manager.ModelService.GetAllEntityTypes(), manager.ModelService.GetAllLinkTypes());
        }

        ///<inheritdoc />
        [Obsolete("Deprecated. Do not use.")]
        public string ImportEntityFile(FileImportConfigModel fileImportConfigurationModel, byte[] file)
        {
            // Marked obsolete. A missing configuration or a missing file returns null before any
            // remote call.
            if (fileImportConfigurationModel == null || file == null)
            {
                return null;
            }
            return this.Proxy.ImportEntityFile(fileImportConfigurationModel, file);
        }

        ///<inheritdoc />
        [Obsolete("Deprecated. Do not use.")]
        public byte[] GetImportFileResults(string batchId, bool errorsOnly)
        {
            // Obsolete pass-through. Neither batchId nor errorsOnly is checked here.
            return this.Proxy.GetImportFileResults(batchId, errorsOnly);
        }

        ///<inheritdoc />
        [Obsolete("Deprecated. Do not use.")]
        public string GetImportFileBatches()
        {
            return this.Proxy.GetImportFileBatches();
        }

        ///<inheritdoc />
        [Obsolete("Deprecated. Do not use.")]
        public Dictionary<string, string> GetBatchStatuses(string batchId)
        {
            return this.Proxy.GetBatchStatuses(batchId);
        }

        ///<inheritdoc />
        public Entity GetEntity(int id, LoadLevel level)
        {
            // The load level is sent to the server and decides how much of the entity the reply
            // carries. A null reply becomes null.
            var result = this.Proxy.GetEntity(id, level);

            if (result == null)
            {
                return null;
            }

            // Conversion follows the same pattern as every other single-entity read in this class.
            var resultEntity = DtoFactory.EntityFromDto(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public bool DeleteEntity(int id)
        {
            // Returns the proxy's boolean as it comes back.
            return this.Proxy.DeleteEntity(id);
        }

        ///<inheritdoc />
        public bool DeleteAllEntities()
        {
            // Forwarded with no guard or confirmation step on this side.
            return this.Proxy.DeleteAllEntities();
        }

        ///<inheritdoc />
        public Entity UpdateEntity(Entity entity)
        {
            // Sets the caller's Links to a new empty list before conversion, so no links go with
            // the update. The empty list stays on the passed object after the call returns.
            entity.Links = new List<Link>();
            // The V2 update sends the whole entity DTO. The reply is the entity as returned,
            // converted below.
            var result = this.Proxy.UpdateEntityV2(DtoFactory.DtoFromEntity(entity));

            if (result == null)
            {
                return null;
            }

            var resultEntity = DtoFactory.EntityFromDto(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public Entity UpdateFieldsForEntity(List<Field> fields)
        {
            // When fields is null, the normalisation loop is skipped, but the null list is still
            // handed to DtosFromFields below.
            if (fields != null)
            {
                foreach (var field in fields)
                {
                    if (field != null)
                    {
                        // A LocaleString field whose Data is null gets a new LocaleString built
                        // for the single culture "en". Fields of other data types keep their null
                        // data. The new value is written into the caller's Field objects.
                        if (field.FieldType.DataType == DataType.LocaleString && field.Data == null)
                        {
                            field.Data = new LocaleString(new List<CultureInfo> { new CultureInfo("en") });
                        }
                    }
                }
            }

            // The reply is one entity DTO, not a list of fields, and it is converted like the
            // result of GetEntity.
            var result = this.Proxy.UpdateFieldsForEntityV2(DtoFactory.DtosFromFields(fields));

            if (result == null)
            {
                return null;
            }

            var resultEntity = DtoFactory.EntityFromDto(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public Field GetField(int entityId, string fieldTypeId)
        {
            // Fetches one field of one entity by field type id.
            var result = this.Proxy.GetField(entityId, fieldTypeId);

            if (result == null)
            {
                return null;
            }

            // The field type is looked up from the id carried in the reply, not from the
            // fieldTypeId argument.
            return DtoFactory.FieldFromDto(result, manager.ModelService.GetFieldType(result.FieldTypeId));
        }

        /// <summary>
        /// Returns the raw value object. A value that arrives as DtoLocaleString is replaced by a
        /// model LocaleString, and any other value is returned exactly as the proxy delivered it.
        /// </summary>
        public object GetFieldValue(int entityId, string fieldTypeId)
        {
            DtoFieldValue fieldValue = this.Proxy.GetDtoFieldValue(entityId, fieldTypeId);
            // The as-cast gives null for any value that is not a DtoLocaleString, including null
            // data, so only locale strings reach the converter.
            DtoLocaleString localeString = fieldValue.Data as DtoLocaleString;

            if (localeString != null)
            {
                fieldValue.Data = DtoFactory.LocalStringFromDto(localeString);
            }

            return fieldValue.Data;
        }

        ///<inheritdoc />
        public List<Field> GetFields(int entityId, List<string> fieldTypeIds)
        {
            // fieldTypeIds is forwarded as given. Which fields come back depends on the server.
            var results = this.Proxy.GetFields(entityId, fieldTypeIds);

            // An empty reply returns a new empty list. This also keeps results[0] below from being
            // read on an empty list.
            if (results.Count == 0)
            {
                return new List<Field>();
            }

            // The entity type is taken from the first field only. For example, if
            // results[0].FieldTypeId is "X", field type X gives an EntityTypeId, that id gives an
            // entity type, and that one entity type is used to convert every field in the list.
            List<Field> fields = DtoFactory.FieldsFromDtos(results, manager.ModelService.GetEntityType(manager.ModelService.GetFieldType(results[0].FieldTypeId).EntityTypeId));
            return fields;
        }

        ///<inheritdoc />
        public List<Field> GetFieldsForEntity(int entityId)
        {
            // Fetches all fields of one entity.
            var results = this.Proxy.GetFieldsForEntity(entityId);

            if (results.Count == 0)
            {
                return new List<Field>();
            }
            // As in GetFields, the entity type comes from the first returned field's type, and
            // every field is converted against it.
            return DtoFactory.FieldsFromDtos(results, manager.ModelService.GetEntityType(manager.ModelService.GetFieldType(results[0].FieldTypeId).EntityTypeId));
        }

        ///<inheritdoc />
        public List<Field> GetFieldHistory(int entityId, string fieldTypeId)
        {
            // History comes through the V2 call. When the reply is empty, no type lookup is made.
            var results = Proxy.GetFieldHistoryV2(entityId, fieldTypeId);

            if (results.Count == 0)
            {
                return new List<Field>();
            }
            // Unlike GetFields, the entity type is found from the fieldTypeId argument rather than
            // from the first returned entry.
            return DtoFactory.FieldsFromDtos(results, manager.ModelService.GetEntityType(manager.ModelService.GetFieldType(fieldTypeId).EntityTypeId));
        }

        ///<inheritdoc />
        public List<FieldRevision> GetFieldRevisions(int entityId, string fieldTypeId, int maxNumberOfRevisions = 0)
        {
            // maxNumberOfRevisions defaults to 0 and is forwarded as it is. The revisions come
            // back as model objects and are not converted.
            return this.Proxy.GetFieldRevisions(entityId, fieldTypeId, maxNumberOfRevisions);
        }

        ///<inheritdoc />
        public List<Field> GetAllFieldsByFieldType(string fieldTypeId)
        {
            // Fetches this field type's field across all entities.
            var results = Proxy.GetAllFieldsByFieldType(fieldTypeId);

            if (results.Count == 0)
            {
                return new List<Field>();
            }
            // The entity type is resolved through the first result's field type, the same way as
            // in GetFields.
            return DtoFactory.FieldsFromDtos(results, manager.ModelService.GetEntityType(manager.ModelService.GetFieldType(results[0].FieldTypeId).EntityTypeId));
        }

        ///<inheritdoc />
        public Entity CreateNewVersion(int entityId)
        {
            // The new version is created remotely. The entity DTO in the reply is converted with
            // the full type lists, or null is returned when nothing comes back.
            var result = this.Proxy.CreateNewVersion(entityId);

            if (result == null)
            {
                return null;
            }

            var resultEntity = DtoFactory.EntityFromDto(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public Entity GetEntityVersion(int entityId, int version)
        {
            // Reads a stored version of an entity by its number. A null reply becomes null.
            var result = this.Proxy.GetEntityVersion(entityId, version);

            if (result == null)
            {
                return null;
            }

            Entity resultEntity = DtoFactory.EntityFromDto(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public Entity GetEntityByUniqueValue(string fieldTypeId, string value, LoadLevel level)
        {
            // The server finds the entity whose field of the given type holds this value. The load
            // level controls what the reply contains.
            var result = this.Proxy.GetEntityByUniqueValue(fieldTypeId, value, level);

            if (result == null)
            {
                return null;
            }

            var resultEntity = DtoFactory.EntityFromDto(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public List<Entity> GetEntities(List<int> entityIdList, LoadLevel level)
        {
            // A null reply becomes an empty list, so callers can iterate without a null check.
            // Single-entity reads return null instead.
            var results = this.Proxy.GetEntities(entityIdList, level);

            if (results == null)
            {
                return new List<Entity>();
            }

            List<Entity> entities = DtoFactory.EntitiesFromDtos(results, manager.ModelService.GetAllEntityTypes(), manager.ModelService.GetAllLinkTypes());
            return entities;
        }

        ///<inheritdoc />
        public Entity LockEntity(int id, string username)
        {
            // The username is passed to the server as given. The reply is converted like a read,
            // or null is returned.
            var result = this.Proxy.LockEntity(id, username);

            if (result == null)
            {
                return null;
            }

            var resultEntity = DtoFactory.EntityFromDto(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public Entity UnLockEntity(int id)
        {
            // Same conversion as LockEntity. Only the id is sent, no username.
            var result = this.Proxy.UnLockEntity(id);

            if (result == null)
            {
                return null;
            }

            var resultEntity = DtoFactory.EntityFromDto(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public bool UnLockEntities(List<int> entityIds)
        {
            // Bulk unlock returns just the server's boolean. No entities are converted.
            return this.Proxy.UnLockEntities(entityIds);
        }

        ///<inheritdoc />
        public List<Entity> GetAllLockedEntities()
        {
            // All locked entities, whoever holds the lock, converted in one call. A null reply
            // becomes an empty list.
            var results = this.Proxy.GetAllLockedEntities();

            if (results == null)
            {
                return new List<Entity>();
            }

            var entities = DtoFactory.EntitiesFromDtos(results, manager.ModelService.GetAllEntityTypes(), manager.ModelService.GetAllLinkTypes());
            return entities;
        }

        ///<inheritdoc />
        public List<Entity> GetAllLockedEntitiesForUser(string username)
        {
            // Same as GetAllLockedEntities, narrowed on the server by username.
            var results = this.Proxy.GetAllLockedEntitiesForUser(username);

            if (results == null)
            {
                return new List<Entity>();
            }

            var entities = DtoFactory.EntitiesFromDtos(results, manager.ModelService.GetAllEntityTypes(), manager.ModelService.GetAllLinkTypes());
            return entities;
        }

        ///<inheritdoc />
        public List<Entity> GetResourcesForLightBoard(int entityId, bool includeSubEntitesResources = true)
        {
            // includeSubEntitesResources defaults to true and is forwarded unchanged.
            var results = this.Proxy.GetResourcesForLightBoard(entityId, includeSubEntitesResources);

            if (results == null)
            {
                return new List<Entity>();
            }

            var entities = DtoFactory.EntitiesFromDtos(results, manager.ModelService.GetAllEntityTypes(), manager.ModelService.GetAllLinkTypes());
            return entities;
        }

        ///<inheritdoc />
        public List<Entity> GetEntityResourcesForLightBoard(List<int> entityIds, bool includeSubEntitesResources = true)
        {
            // The list version of GetResourcesForLightBoard, with the same default and the same
            // null handling.
            var results = this.Proxy.GetEntityResourcesForLightBoard(entityIds, includeSubEntitesResources);

            if (results == null)
            {
                return new List<Entity>();
            }

            var entities = DtoFactory.EntitiesFromDtos(results, manager.ModelService.GetAllEntityTypes(), manager.ModelService.GetAllLinkTypes());
            return entities;
        }

        ///<inheritdoc />
        public List<Entity> GetResourcesForEntity(int entityId)
        {
            // Resources linked to one entity. A null reply becomes an empty list.
            var results = this.Proxy.GetResourcesForEntity(entityId);

            if (results == null)
            {
                return new List<Entity>();
            }

            var entities = DtoFactory.EntitiesFromDtos(results, manager.ModelService.GetAllEntityTypes(), manager.ModelService.GetAllLinkTypes());
            return entities;
        }

        ///<inheritdoc />
        public List<Entity> GetResourcesForEntities(List<int> entityIds)
        {
            // Resources for several entities in one remote call.
            var results = this.Proxy.GetResourcesForEntities(entityIds);

            if (results == null)
            {
                return new List<Entity>();
            }

            var entities = DtoFactory.EntitiesFromDtos(results, manager.ModelService.GetAllEntityTypes(), manager.ModelService.GetAllLinkTypes());
            return entities;
        }

        ///<inheritdoc />
        public List<EntityHistory> GetEntityHistory(int entityId)
        {
            // History entries come back from the proxy as model objects and need no conversion.
            return this.Proxy.GetEntityHistory(entityId);
        }

        ///<inheritdoc />
        public Entity SetEntityFieldSet(int entityId, string fieldSetId)
        {
            // Assigns a field set on the server and returns the updated entity, converted, or
            // null.
            var result = this.Proxy.SetEntityFieldSet(entityId, fieldSetId);

            if (result == null)
            {
                return null;
            }

            var resultEntity = DtoFactory.EntityFromDto(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public Entity RemoveEntityFieldSet(int entityId)
        {
            // Clears the entity's field set remotely. The reply is handled the same way as in
            // SetEntityFieldSet.
            var result = this.Proxy.RemoveEntityFieldSet(entityId);

            if (result == null)
            {
                return null;
            }

            var resultEntity = DtoFactory.EntityFromDto(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public List<Entity> GetAllEntitiesForEntityType(string entityTypeId, LoadLevel level)
        {
            // Every entity of the type at the given level, converted in one DtoFactory call. This
            // can be a large transfer.
            var results = this.Proxy.GetAllEntitiesForEntityType(entityTypeId, level);

            if (results == null)
            {
                return new List<Entity>();
            }

            var entities = DtoFactory.EntitiesFromDtos(results, manager.ModelService.GetAllEntityTypes(), manager.ModelService.GetAllLinkTypes());
            return entities;
        }

        ///<inheritdoc />
        public List<Entity> GetEntitiesForEntityType(int maxCount, string entityTypeId, LoadLevel level)
        {
            // maxCount is passed first to the proxy, ahead of the type id and level, and is not
            // checked here.
            var results = this.Proxy.GetEntitiesForEntityType(maxCount, entityTypeId, level);

            if (results == null)
            {
                return new List<Entity>();
            }

            var entities = DtoFactory.EntitiesFromDtos(results, manager.ModelService.GetAllEntityTypes(), manager.ModelService.GetAllLinkTypes());
            return entities;
        }

        ///<inheritdoc />
        public Entity SetMainPicture(int entityId, int resourceId)
        {
            // Both ids go to the server. The returned entity is converted, or null is returned.
            var result = this.Proxy.SetMainPicture(entityId, resourceId);

            if (result == null)
            {
                return null;
            }

            var resultEntity = DtoFactory.EntityFromDto(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public int GetEntityCountForEntityType(string entityTypeId)
        {
            // The count is computed on the server. No entities are transferred.
            return this.Proxy.GetEntityCountForEntityType(entityTypeId);
        }

        ///<inheritdoc />
        public List<int> GetAllEntityIdsForEntityType(string entityTypeId)
        {
            // Only ids are returned, so no type lookups are needed.
            return this.Proxy.GetAllEntityIdsForEntityType(entityTypeId);
        }

        ///<inheritdoc />
        public List<string> GetAllFieldValuesForField(string fieldTypeId)
        {
            // Values come back as plain strings.
            return this.Proxy.GetAllFieldValuesForField(fieldTypeId);
        }

        ///<inheritdoc />
        public List<string> GetAllFieldValuesForFieldCaseSensitive(string fieldTypeId)
        {
            // The case-sensitive variant of the call above, forwarded the same way.
            return this.Proxy.GetAllFieldValuesForFieldCaseSensitive(fieldTypeId);
        }

        /// <summary>
        /// Completeness details arrive as DTOs and are converted without any ModelService lookups.
        /// </summary>
        public List<CompletenessDetail> GetEntityCompletenessDetails(int entityId)
        {
            return DtoFactory.CompletenessDetailsFromDtos(this.Proxy.GetEntityCompletenessDetails(entityId));
        }

        /// <summary>
        /// Starts a server-side recalculation and returns nothing, so the caller has no result to
        /// check.
        /// </summary>
        public void ReCalculateDisplayValuesForAllEntities()
        {
            this.Proxy.ReCalculateDisplayValuesForAllEntities();
        }

        /// <summary>
        /// Same form as the display-value recalculation, for main pictures.
        /// </summary>
        public void ReCalculateMainPictureForAllEntities()
        {
            this.Proxy.ReCalculateMainPictureForAllEntities();
        }

        ///<inheritdoc />
        public Link AddLink(Link link)
        {
            // The link is reduced by CopyLink before conversion, so its source and target travel
            // as ids only. The reply is converted with link types first and entity types second,
            // the reverse of the argument order used for entities.
            var result = this.Proxy.AddLinkV2(DtoFactory.DtoFromLink(this.CopyLink(link)));

            if (result == null)
            {
                return null;
            }

            var resultLink = DtoFactory.LinkFromDto(result, this.manager.ModelService.GetAllLinkTypes(), this.manager.ModelService.GetAllEntityTypes());
            return resultLink;
        }

        ///<inheritdoc />
        public bool DeleteLink(int linkId)
        {
            // Returns the proxy's boolean unchanged.
            return this.Proxy.DeleteLink(linkId);
        }

        ///<inheritdoc />
        public bool DeleteLinks(List<int> linkIds)
        {
            // Deletes several links by id in one call.
            return this.Proxy.DeleteLinks(linkIds);
        }

        ///<inheritdoc />
        public bool DeleteAllLinks()
        {
            // Forwarded with no guard, like DeleteAllEntities.
            return this.Proxy.DeleteAllLinks();
        }

        ///<inheritdoc />
        public bool DeleteAllLinksForLinkType(string linkTypeId)
        {
            // Removes every link of one link type.
            return this.Proxy.DeleteAllLinksForLinkType(linkTypeId);
        }

        ///<inheritdoc />
        public bool DeleteAllInboundLinksForLinkType(int entityId, string linkTypeId)
        {
            // Limited to links of this type that point into the given entity.
            return Proxy.DeleteAllInboundLinksForLinkType(entityId, linkTypeId);
        }

        ///<inheritdoc />
        public bool DeleteAllOutboundLinksForLinkType(int entityId, string linkTypeId)
        {
            // The outbound counterpart of the inbound delete above.
            return Proxy.DeleteAllOutboundLinksForLinkType(entityId, linkTypeId);
        }

        ///<inheritdoc />
        public Link UpdateLinkSortOrder(int linkId, int index)
        {
            // index is the new sort position and is forwarded unchanged. The returned link is
            // converted, or null is returned.
            var result = this.Proxy.UpdateLinkSortOrder(linkId, index);

            if (result == null)
            {
                return null;
            }

            var resultLink = DtoFactory.LinkFromDto(result, this.manager.ModelService.GetAllLinkTypes(), this.manager.ModelService.GetAllEntityTypes());
            return resultLink;
        }

        ///<inheritdoc />
        public Link GetLink(int linkId)
        {
            // Single link read. A null reply becomes null.
            var result = this.Proxy.GetLink(linkId);

            if (result == null)
            {
                return null;
            }

            var resultLink = DtoFactory.LinkFromDto(result, this.manager.ModelService.GetAllLinkTypes(), this.manager.ModelService.GetAllEntityTypes());
            return resultLink;
        }

        ///<inheritdoc />
        public List<Link> GetLinks(List<int> linkIds)
        {
            // Unlike the other link-list reads, a null reply returns null here rather than an
            // empty list, so callers must check for null.
            var results = this.Proxy.GetLinks(linkIds);

            if (results == null)
            {
                return null;
            }

            List<Link> links = DtoFactory.LinksFromDtos(results, manager.ModelService.GetAllLinkTypes(), manager.ModelService.GetAllEntityTypes());
            return links;
        }

        ///<inheritdoc />
        public List<Link> GetLinksForEntity(int entityId)
        {
            // Null becomes an empty list. Otherwise every link DTO is converted with one fetch of
            // both type lists.
            var results = this.Proxy.GetLinksForEntity(entityId);

            if (results == null)
            {
                return new List<Link>();
            }

            var links = DtoFactory.LinksFromDtos(results, manager.ModelService.GetAllLinkTypes(), manager.ModelService.GetAllEntityTypes());
            return links;
        }

        ///<inheritdoc />
        public List<Link> GetOutboundLinksForEntity(int entityId)
        {
            // Same pattern, limited to outbound links.
            var results = this.Proxy.GetOutboundLinksForEntity(entityId);

            if (results == null)
            {
                return new List<Link>();
            }

            var links = DtoFactory.LinksFromDtos(results, manager.ModelService.GetAllLinkTypes(), manager.ModelService.GetAllEntityTypes());
            return links;
        }

        ///<inheritdoc />
        public List<Link> GetInboundLinksForEntity(int entityId)
        {
            // Same pattern, limited to inbound links.
            var results = this.Proxy.GetInboundLinksForEntity(entityId);

            if (results == null)
            {
                return new List<Link>();
            }

            var links = DtoFactory.LinksFromDtos(results, manager.ModelService.GetAllLinkTypes(), manager.ModelService.GetAllEntityTypes());
            return links;
        }

        ///<inheritdoc />
        public bool LinkAlreadyExists(int sourceEntityId, int targetEntityId, int? linkEntityId, string linkTypeId)
        {
            // linkEntityId may be null and is forwarded unchanged. Only a boolean comes back.
            return this.Proxy.LinkAlreadyExists(sourceEntityId, targetEntityId, linkEntityId, linkTypeId);
        }

        ///<inheritdoc />
        public Link FindLink(int sourceEntityId, int targetEntityId, int? linkEntityId, string linkTypeId)
        {
            // Uses the same lookup key as LinkAlreadyExists, but returns the matching link,
            // converted, or null when nothing comes back.
            var result = this.Proxy.FindLink(sourceEntityId, targetEntityId, linkEntityId, linkTypeId);

            if (result == null)
            {
                return null;
            }

            var resultLink = DtoFactory.LinkFromDto(result, this.manager.ModelService.GetAllLinkTypes(), this.manager.ModelService.GetAllEntityTypes());
            return resultLink;
        }

        ///<inheritdoc />
        public bool AddLinks(List<Link> links)
        {
            // Each link is copied before conversion. A null list, or a link whose Source or Target
            // is null, throws here before any remote call.
            List<Link> copyLinks = new List<Link>();

            foreach (Link link in links)
            {
                copyLinks.Add(this.CopyLink(link));
            }

            // Only the server's overall boolean is returned. No converted links come back.
            return this.Proxy.AddLinksV2(DtoFactory.DtosFromLinks(copyLinks));
        }

        ///<inheritdoc />
        public bool UpdateLinks(List<Link> links)
        {
            // Links are copied the same way as in AddLinks, so source and target go as ids only.
            List<Link> copyLinks = new List<Link>();

            foreach (Link link in links)
            {
                copyLinks.Add(this.CopyLink(link));
            }

            // Again only a boolean comes back.
            return this.Proxy.UpdateLinksV2(DtoFactory.DtosFromLinks(copyLinks));
        }

        ///<inheritdoc />
        public bool Inactivate(int id)
        {
            // Inactivates by id only and returns the server's boolean.
            return this.Proxy.Inactivate(id);
        }

        ///<inheritdoc />
        public bool Activate(int id)
        {
            // The counterpart of Inactivate.
            return Proxy.Activate(id);
        }

        ///<inheritdoc />
        public Link AddLinkLast(Link link)
        {
            // Same copy and convert steps as AddLink. Only the remote operation differs.
            var result = this.Proxy.AddLinkLastV2(DtoFactory.DtoFromLink(this.CopyLink(link)));

            if (result == null)
            {
                return null;
            }

            var resultLink = DtoFactory.LinkFromDto(result, this.manager.ModelService.GetAllLinkTypes(), this.manager.ModelService.GetAllEntityTypes());
            return resultLink;
        }

        ///<inheritdoc />
        public Link AddLinkFirst(Link link)
        {
            // Same flow as AddLinkLast, using the V2 first-position call.
            var result = this.Proxy.AddLinkFirstV2(DtoFactory.DtoFromLink(this.CopyLink(link)));

            if (result == null)
            {
                return null;
            }

            var resultLink = DtoFactory.LinkFromDto(result, this.manager.ModelService.GetAllLinkTypes(), this.manager.ModelService.GetAllEntityTypes());
            return resultLink;
        }

        ///<inheritdoc />
        public Link AddLinkAt(Link link, int index)
        {
            // index is sent next to the copied link DTO as the position for the new link.
            var result = this.Proxy.AddLinkAtV2(DtoFactory.DtoFromLink(this.CopyLink(link)), index);

            if (result == null)
            {
                return null;
            }

            var resultLink = DtoFactory.LinkFromDto(result, this.manager.ModelService.GetAllLinkTypes(), this.manager.ModelService.GetAllEntityTypes());
            return resultLink;
        }

        ///<inheritdoc />
        public bool AddLinksForEntityAndLinkTypeAt(List<Link> links, int index)
        {
            // Every link is copied first, so the preconditions on Source and Target hold for each
            // item.
            List<Link> copyLinks = new List<Link>();

            foreach (Link link in links)
            {
                copyLinks.Add(this.CopyLink(link));
            }

            // index is passed once for the whole batch.
            return Proxy.AddLinksForEntityAndLinkTypeAtV2(DtoFactory.DtosFromLinks(copyLinks), index);
        }

        ///<inheritdoc />
        public List<Link> GetOutboundLinksForEntityAndLinkType(int entityId, string linkTypeId)
        {
            // A null reply becomes an empty list.
            var results = this.Proxy.GetOutboundLinksForEntityAndLinkType(entityId, linkTypeId);

            if (results == null)
            {
                return new List<Link>();
            }

            var links = DtoFactory.LinksFromDtos(results, manager.ModelService.GetAllLinkTypes(), manager.ModelService.GetAllEntityTypes());
            return links;
        }

        ///<inheritdoc />
        public Dictionary<Entity, List<Link>> GetOutboundLinksForEntitiesAndLinkType(List<int> entityIds, string linkTypeId)
        {
            Dictionary<Entity, List<Link>> entityLinkDictionary = new Dictionary<Entity, List<Link>>(); //Dictionary<entity key, List of entities (the links)>
            Dictionary<DtoEntity, List<DtoLink>> dtoEntityLinkDictionary = Proxy.GetOutboundLinksForEntitiesAndLinkType(entityIds, linkTypeId); //Dictionary<Key, Value list of DTO Links>
            List<EntityType> entityTypeList = manager.ModelService.GetAllEntityTypes(); //Get all EntityTypes once, to prevent these calls from being made inside the loop below.
            List<LinkType> linkTypeList = manager.ModelService.GetAllLinkTypes(); //Get all LinkTypes once, to prevent these calls from being made inside the loop below.

            // Each DTO key becomes a new Entity and its DTO links become a list of Link, both
            // converted with the type lists fetched once above. Dictionary.Add throws if two
            // converted keys compare equal.
            foreach (KeyValuePair<DtoEntity, List<DtoLink>> dtoEntityLinkPair in dtoEntityLinkDictionary)
            {
                entityLinkDictionary.Add(DtoFactory.EntityFromDto(dtoEntityLinkPair.Key, entityTypeList, linkTypeList), DtoFactory.LinksFromDtos(dtoEntityLinkPair.Value, linkTypeList, entityTypeList));
            }

            // The result has one entry for each entity key the proxy returned.
            return entityLinkDictionary;
        }

        ///<inheritdoc />
        public Dictionary<Entity, List<Link>> GetInboundLinksForEntitiesAndLinkType(List<int> entityIds, string linkTypeId)
        {
            Dictionary<Entity, List<Link>> entityLinkDictionary = new Dictionary<Entity, List<Link>>(); //Dictionary<entity key, List of entities (the links)>
            Dictionary<DtoEntity, List<DtoLink>> dtoEntityLinkDictionary = Proxy.GetInboundLinksForEntitiesAndLinkType(entityIds, linkTypeId); //Dictionary<Key, Value list of DTO Links>
            List<EntityType> entityTypeList = manager.ModelService.GetAllEntityTypes(); //Get all EntityTypes once, to prevent these calls from being made inside the loop below.
            List<LinkType> linkTypeList = manager.ModelService.GetAllLinkTypes(); //Get all LinkTypes once, to prevent these calls from being made inside the loop below.

            // Same conversion as in GetOutboundLinksForEntitiesAndLinkType, applied to inbound
            // links.
            foreach (KeyValuePair<DtoEntity, List<DtoLink>> dtoEntityLinkPair in dtoEntityLinkDictionary)
            {
                entityLinkDictionary.Add(DtoFactory.EntityFromDto(dtoEntityLinkPair.Key, entityTypeList, linkTypeList), DtoFactory.LinksFromDtos(dtoEntityLinkPair.Value, linkTypeList, entityTypeList));
            }

            return entityLinkDictionary;
        }

        ///<inheritdoc />
        public Dictionary<Entity, List<Link>> GetLinksForLinkEntities(List<int> entityIds)
        {
            Dictionary<Entity, List<Link>> entityLinkDictionary = new Dictionary<Entity, List<Link>>(); //Dictionary<entity key, List of entities (the links)>
            Dictionary<DtoEntity, List<DtoLink>> dtoEntityLinkDictionary = Proxy.GetLinksForLinkEntities(entityIds); //Dictionary<Key, Value list of DTO Links>
            List<EntityType> entityTypeList = manager.ModelService.GetAllEntityTypes(); //Get all EntityTypes once, to prevent these calls from being made inside the loop below.
            List<LinkType> linkTypeList = manager.ModelService.GetAllLinkTypes(); //Get all LinkTypes once, to prevent these calls from being made inside the loop below.

            // Keys are the link entities. Values are the links that use them.
            foreach (KeyValuePair<DtoEntity, List<DtoLink>> dtoEntityLinkPair in dtoEntityLinkDictionary)
            {
                entityLinkDictionary.Add(DtoFactory.EntityFromDto(dtoEntityLinkPair.Key, entityTypeList, linkTypeList), DtoFactory.LinksFromDtos(dtoEntityLinkPair.Value, linkTypeList, entityTypeList));
            }

            return entityLinkDictionary;
        }

        ///<inheritdoc />
        public List<Link> GetInboundLinksForEntityAndLinkType(int entityId, string linkTypeId)
        {
            // A null reply becomes an empty list.
            var results = this.Proxy.GetInboundLinksForEntityAndLinkType(entityId, linkTypeId);

            if (results == null)
            {
                return new List<Link>();
            }

            var links = DtoFactory.LinksFromDtos(results, manager.ModelService.GetAllLinkTypes(), manager.ModelService.GetAllEntityTypes());
            return links;
        }

        ///<inheritdoc />
        public List<Link> GetLinksForLinkEntity(int linkEntityId)
        {
            // Links that carry this link entity, converted. A null reply becomes an empty list.
            var results = this.Proxy.GetLinksForLinkEntity(linkEntityId);

            if (results == null)
            {
                return new List<Link>();
            }

            var links = DtoFactory.LinksFromDtos(results, manager.ModelService.GetAllLinkTypes(), manager.ModelService.GetAllEntityTypes());
            return links;
        }

        ///<inheritdoc />
        public int GetLinkCountForLinkType(string linkTypeId)
        {
            // The count is computed on the server.
            return this.Proxy.GetLinkCountForLinkType(linkTypeId);
        }

        /// <inheritdoc />
        public Dictionary<int, int> GetAssortmentLinkStructureCount(int entityId)
        {
            // The dictionary of ints from the server is returned untouched.
            return this.Proxy.GetAssortmentLinkStructureCount(entityId);
        }

        ///<inheritdoc />
        public List<Link> GetOutboundLinksForEntityAndLinkTypeAndLinkEntity(int entityId, string linkTypeId, int linkEntityId)
        {
            // Outbound links filtered by type and link entity. A null reply becomes an empty list.
            var results = this.Proxy.GetOutboundLinksForEntityAndLinkTypeAndLinkEntity(entityId, linkTypeId, linkEntityId);

            if (results == null)
            {
                return new List<Link>();
            }

            var links = DtoFactory.LinksFromDtos(results, manager.ModelService.GetAllLinkTypes(), manager.ModelService.GetAllEntityTypes());
            return links;
        }

        ///<inheritdoc />
        public List<Link> GetAllLinksForLinkType(string linkTypeId)
        {
            // Every link of one type, converted in one call.
            var results = this.Proxy.GetAllLinksForLinkType(linkTypeId);

            if (results == null)
            {
                return new List<Link>();
            }

            var links = DtoFactory.LinksFromDtos(results, manager.ModelService.GetAllLinkTypes(), manager.ModelService.GetAllEntityTypes());
            return links;
        }

        ///<inheritdoc />
        public List<int> GetAllLinkIdsForLinkType(string linkTypeId)
        {
            // Ids only, with no conversion.
            return this.Proxy.GetAllLinkIdsForLinkType(linkTypeId);
        }

        ///<inheritdoc />
        public LinkRuleDefinition GetLinkRuleDefinition(int id)
        {
            // Link rule definitions are model objects on both sides of the proxy, so this method
            // and those that follow pass them through without DtoFactory.
            return this.Proxy.GetLinkRuleDefinition(id);
        }

        ///<inheritdoc />
        public List<LinkRuleDefinition> GetLinkRuleDefinitionsForEntity(int entityId)
        {
            return this.Proxy.GetLinkRuleDefinitionsForEntity(entityId);
        }

        ///<inheritdoc />
        public LinkRuleDefinition GetLinkRuleDefinitionForEntityWithLinkTypeId(int entityId, string linkTypeId)
        {
            return this.Proxy.GetLinkRuleDefinitionForEntityWithLinkTypeId(entityId, linkTypeId);
        }

        ///<inheritdoc />
        public LinkRuleDefinition AddLinkRuleDefinition(LinkRuleDefinition definition)
        {
            // The definition the server returns is handed back as is.
            return this.Proxy.AddLinkRuleDefinition(definition);
        }

        ///<inheritdoc />
        public LinkRuleDefinition UpdateLinkRuleDefinition(LinkRuleDefinition definition)
        {
            return this.Proxy.UpdateLinkRuleDefinition(definition);
        }

        ///<inheritdoc />
        public bool DeleteLinkRuleDefinition(int id)
        {
            return this.Proxy.DeleteLinkRuleDefinition(id);
        }

        ///<inheritdoc />
        public List<LinkRuleDefinition> GetAllLinkRuleDefinitions()
        {
            return this.Proxy.GetAllLinkRuleDefinitions();
        }

        ///<inheritdoc />
        public LinkRuleDefinition DeleteAllRulesForLinkRuleDefinition(int definitionId)
        {
            // Returns the definition as it stands after its rules are removed.
            return this.Proxy.DeleteAllRulesForLinkRuleDefinition(definitionId);
        }

        ///<inheritdoc />
        public LinkRuleDefinition SetLinkRuleDefinitionRules(int definitionId, List<LinkRule> rules)
        {
            // The rules list is forwarded as given, and the resulting definition is returned.
            return this.Proxy.SetLinkRuleDefinitionRules(definitionId, rules);
        }

        ///<inheritdoc />
        public LinkRuleDefinition SetLinkRuleDefinitionQueries(int definitionId, List<LinkRuleQuery> queries)
        {
            // The queries list is forwarded as given, like the rules in
            // SetLinkRuleDefinitionRules.
            return this.Proxy.SetLinkRuleDefinitionQueries(definitionId, queries);
        }

        ///<inheritdoc />
        public void UpdateLinksForLinkRuleDefinitions()
        {
            // Runs the link rule definitions on the server. Nothing is returned.
            this.Proxy.UpdateLinksForLinkRuleDefinitions();
        }

        ///<inheritdoc />
        public List<Entity> Search(Criteria critera, LoadLevel level)
        {
            // Each search method has the same shape: the proxy returns entity DTOs for the query
            // at the given level, null becomes an empty list, and the rest is converted with the
            // full type lists.
            List<DtoEntity> result = this.Proxy.Search(critera, level);

            if (result == null)
            {
                return new List<Entity>();
            }

            List<Entity> resultEntity = DtoFactory.EntitiesFromDtos(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public List<Entity> Search(Query.Query query, LoadLevel level)
        {
            // Overload for Query objects. The proxy call matching the argument type is chosen at
            // compile time.
            List<DtoEntity> result = this.Proxy.Search(query, level);

            if (result == null)
            {
                return new List<Entity>();
            }

            List<Entity> resultEntity = DtoFactory.EntitiesFromDtos(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public List<Entity> Search(Query.ComplexQuery query, LoadLevel level)
        {
            // Overload for ComplexQuery, handled the same way.
            List<DtoEntity> result = this.Proxy.Search(query, level);

            if (result == null)
            {
                return new List<Entity>();
            }

            List<Entity> resultEntity = DtoFactory.EntitiesFromDtos(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public List<Entity> LinkSearch(LinkQuery linkQuery, LoadLevel level)
        {
            // Searches through links. The matched entities are returned, not links.
            List<DtoEntity> result = this.Proxy.LinkSearch(linkQuery, level);

            if (result == null)
            {
                return new List<Entity>();
            }

            List<Entity> resultEntity = DtoFactory.EntitiesFromDtos(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public List<Entity> SystemSearch(SystemQuery systemQuery, LoadLevel level)
        {
            // SystemQuery variant of the same flow.
            List<DtoEntity> result = this.Proxy.SystemSearch(systemQuery, level);

            if (result == null)
            {
                return new List<Entity>();
            }

            List<Entity> resultEntity = DtoFactory.EntitiesFromDtos(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public List<Entity> SearchCompleteness(CompletenessQuery query, LoadLevel level)
        {
            // Completeness search, handled the same way.
            List<DtoEntity> result = this.Proxy.SearchCompleteness(query, level);

            if (result == null)
            {
                return new List<Entity>();
            }

            List<Entity> resultEntity = DtoFactory.EntitiesFromDtos(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public List<Entity> SearchSpecification(SpecificationQuery query, LoadLevel level)
        {
            // Specification search, handled the same way.
            List<DtoEntity> result = this.Proxy.SearchSpecification(query, level);

            if (result == null)
            {
                return new List<Entity>();
            }

            List<Entity> resultEntity = DtoFactory.EntitiesFromDtos(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public List<Entity> QuickSearch(string searchString)
        {
            // Takes only the search text. No load level is sent.
            List<DtoEntity> result = this.Proxy.QuickSearch(searchString);

            if (result == null)
            {
                return new List<Entity>();
            }

            List<Entity> resultEntity = DtoFactory.EntitiesFromDtos(result, this.manager.ModelService.GetAllEntityTypes(), this.manager.ModelService.GetAllLinkTypes());
            return resultEntity;
        }

        ///<inheritdoc />
        public List<SearchSuggestion> GetQuickSearchSuggestion(string prefix)
        {
            // Suggestions come back as model objects with no conversion.
            return this.Proxy.GetQuickSearchSuggestion(prefix);
        }

        ///<inheritdoc />
        public List<SearchSuggestion> GetQuickSearchSuggestion(string prefix, int?[] lstSegmentsId)
        {
            return this.Proxy.GetQuickSearchSuggestion(prefix);
        }

        ///<inheritdoc />
        public List<TaskCategory> GetTasksAssignedToUser(string username, int maxAmount)
        {
            // The whole ModelService is handed to the converter instead of prefetched type lists,
            // so the converter does its own lookups.
            List<DtoTaskCategory> dtoTaskCategories = Proxy.GetTaskAssignedToUser(username, maxAmount);

            if (dtoTaskCategories == null)
            {
                return new List<TaskCategory>();
            }

            return DtoFactory.TaskCategoriesFromDtos(dtoTaskCategories, manager.ModelService);
        }

        public List<TaskCategory> GetTasksCreatedByUser(string username, int maxAmount)
        {
            // Same flow as GetTasksAssignedToUser, for tasks the user created.
            List<DtoTaskCategory> dtoTaskCategories = Proxy.GetTaskCreatedByUser(username, maxAmount);

            if (dtoTaskCategories == null)
            {
                return new List<TaskCategory>();
            }

            return DtoFactory.TaskCategoriesFromDtos(dtoTaskCategories, manager.ModelService);
        }

        public List<TaskCategory> GetTasksByUserAndGroup(string username, string groupId, int maxAmount)
        {
            // Adds a group id filter. A null reply again becomes an empty list.
            List<DtoTaskCategory> dtoTaskCategories = Proxy.GetTasksByUserAndGroup(username, groupId, maxAmount);

            if (dtoTaskCategories == null)
            {
                return new List<TaskCategory>();
            }

            return DtoFactory.TaskCategoriesFromDtos(dtoTaskCategories, manager.ModelService);
        }

        ///<inheritdoc />
        public List<Comment> GetAllEntityComments()
        {
            // Comments are model objects on both sides, so this method and the other comment
            // methods pass straight through.
            return Proxy.GetAllEntityComments();
        }

        ///<inheritdoc />
        public List<Comment> GetAllCommentsForEntity(int entityId)
        {
            return Proxy.GetAllCommentsForEntity(entityId);
        }

        ///<inheritdoc />
        public bool AddComment(Comment comment)
        {
            // Returns only a success flag.
            return Proxy.AddComment(comment);
        }

        ///<inheritdoc />
        public Comment AddCommentWithResult(Comment comment)
        {
            // Returns the comment as the server stored it, instead of a flag.
            return Proxy.AddCommentWithResult(comment);
        }

        ///<inheritdoc />
        public bool DeleteComment(int id)
        {
            return Proxy.DeleteComment(id);
        }

        ///<inheritdoc />
        public bool EntityHasComment(int entityId)
        {
            return Proxy.EntityHasComment(entityId);
        }

        ///<inheritdoc />
        public bool DeleteAllCommentsForEntity(int entityId)
        {
            // Removes every comment on one entity.
            return Proxy.DeleteAllCommentsForEntity(entityId);
        }

        ///<inheritdoc />
        public void DeleteAllSpecificationFieldTypes()
        {
            // Deletes all specification field types on the server. Nothing is returned.
            this.Proxy.DeleteAllSpecificationFieldTypes();
        }

        ///<inheritdoc />
        public void EnableSpecificationTemplateFieldType(bool enabled, int specificationTemplateId, string specificationFieldId)
        {
            // The enabled flag is sent first, then the template id and the field id.
            Proxy.EnableSpecificationTemplateFieldType(enabled, specificationTemplateId, specificationFieldId);
        }

        ///<inheritdoc />
        public bool GetIsEnabledSpecificationTemplateFieldType(int specificationTemplateId, string specificationFieldId)
        {
            return Proxy.GetIsEnabledSpecificationTemplateFieldType(specificationTemplateId, specificationFieldId);
        }

        ///<inheritdoc />
        public List<SpecificationFieldType> GetAllSpecificationFieldTypes()
        {
            // Field types are converted without any ModelService lookup. The proxy's list goes
            // straight to the converter.
            var results = this.Proxy.GetAllSpecificationFieldTypes();
            var fieldTypes = DtoFactory.SpecificationFieldTypesFromDtos(results);

            return fieldTypes;
        }

        ///<inheritdoc />
        public SpecificationField UpdateSpecificationField(SpecificationField specificationField)
        {
            // The updated field is sent as a DTO.
            DtoSpecificationField result = this.Proxy.UpdateSpecificationField(DtoFactory.DtoFromSpecificationField(specificationField));

            // The field type is found from the id in the reply, through manager.DataService, which
            // is a second remote call before the field is rebuilt.
            SpecificationFieldType specFieldType = this.manager.DataService.GetSpecificationFieldType(result.SpecificationFieldTypeId);
            var specField = DtoFactory.SpecificationFieldsFromDto(result, specFieldType);

            return specField;
        }

        ///<inheritdoc />
        public void AddSpecificationField(SpecificationField field)
        {
            this.Proxy.AddSpecificationField(DtoFactory.DtoFromSpecificationField(field));
        }

        ///<inheritdoc />
        public SpecificationField GetSpecificationField(int entityId, string specificationFieldTypeId)
        {
            // Reads one specification field of one entity.
            DtoSpecificationField result = this.Proxy.GetSpecificationField(entityId, specificationFieldTypeId);

            if (result == null)
            {
                return null;
            }

            // Here the type id comes from the argument, and the type is fetched only after a
            // non-null reply.
            SpecificationFieldType specFieldType = this.manager.DataService.GetSpecificationFieldType(specificationFieldTypeId);

            var specField = DtoFactory.SpecificationFieldsFromDto(result, specFieldType);
            return specField;
        }

        ///<inheritdoc />
        public List<SpecificationField> GetSpecificationFieldsForEntity(int entityId)
        {
            List<DtoSpecificationField> results = Proxy.GetSpecificationFieldsForEntity(entityId);

            // The entity's field types are fetched in a second call before the emptiness check, so
            // both remote calls happen even when the entity has no specification fields.
            List<SpecificationFieldType> specFieldTypes = DtoFactory.SpecificationFieldTypesFromDtos(Proxy.GetSpecificationFieldTypesForEntity(entityId));

            if (results.Any())
            {
                // Each field is matched to its type from the list fetched for this entity.
                var fields = DtoFactory.SpecificationFieldsByEntityFromDtos(results, specFieldTypes);
                return fields;
            }
            return new List<SpecificationField>();
        }

        ///<inheritdoc />
        public List<SpecificationFieldType> GetSpecificationTemplateFieldTypes(int entityId)
        {
            // Template field types for the entity, converted without caching.
            var results = this.Proxy.GetSpecificationTemplateFieldTypes(entityId);
            var fieldTypes = DtoFactory.SpecificationFieldTypesFromDtos(results);
            return fieldTypes;
        }

        ///<inheritdoc />
        public List<SpecificationFieldType> GetSpecificationTemplateFieldTypesForFormatList(int entityId)
        {
            // The format-list variant of the template field types, converted the same way.
            var results = this.Proxy.GetSpecificationTemplateFieldTypesForFormatList(entityId);
            var fieldTypes = DtoFactory.SpecificationFieldTypesFromDtos(results);
            return fieldTypes;
        }

        ///<inheritdoc />
        public SpecificationFieldType GetSpecificationFieldType(string specificationFieldTypeId)
        {
            // A single field type is fetched and converted. Unlike categories, field types are not
            // cached.
            var result = this.Proxy.GetSpecificationFieldType(specificationFieldTypeId);
            return DtoFactory.SpecificationFieldTypeFromDto(result);
        }

        ///<inheritdoc />
        public SpecificationFieldType AddSpecificationFieldType(SpecificationFieldType specFieldType)
        {
            // The type goes out as a DTO, and the server's copy is converted back and returned.
            var dtoSpecFieldType = DtoFactory.DtoFromSpecificationFieldType(specFieldType);
            var result = this.Proxy.AddSpecificationFieldType(dtoSpecFieldType);
            return DtoFactory.SpecificationFieldTypeFromDto(result);
        }

        ///<inheritdoc />
        public void DeleteSpecificationFieldType(string specificationFieldTypeId)
        {
            this.Proxy.DeleteSpecificationFieldType(specificationFieldTypeId);
        }

        ///<inheritdoc />
        public SpecificationFieldType UpdateSpecificationFieldType(SpecificationFieldType specificationFieldType)
        {
            // Same round trip as AddSpecificationFieldType, for an update.
            var dtoSpecFieldType = DtoFactory.DtoFromSpecificationFieldType(specificationFieldType);
            var result = this.Proxy.UpdateSpecificationFieldType(dtoSpecFieldType);
            return DtoFactory.SpecificationFieldTypeFromDto(result);
        }

        ///<inheritdoc />
        public string GetFormattedValue(SpecificationFieldType specificationFieldType, int entityId)
        {
            // Formatting happens on the server. Only the resulting string comes back.
            var dtoSpecFieldType = DtoFactory.DtoFromSpecificationFieldType(specificationFieldType);
            return this.Proxy.GetFormattedValue(dtoSpecFieldType, entityId);
        }

        ///<inheritdoc />
        public string GetFormattedValueWithCultureInfo(SpecificationFieldType specificationFieldType, int entityId, CultureInfo ci)
        {
            // The culture is sent as the name string from DtoFactory.NameFromCultureInfo, not as a
            // CultureInfo object.
            var dtoSpecFieldType = DtoFactory.DtoFromSpecificationFieldType(specificationFieldType);
            string formattedValue = this.Proxy.GetFormattedValueWithCultureInfo(dtoSpecFieldType, entityId, DtoFactory.NameFromCultureInfo(ci));
            return formattedValue;
        }

        ///<inheritdoc />
        public string GetFormattedValue(SpecificationFieldType specificationFieldType, int entityId, CultureInfo ci)
        {
            // This overload makes the same remote call as GetFormattedValueWithCultureInfo with
            // the same arguments.
            DtoSpecificationFieldType specificationFieldtypeDto = DtoFactory.DtoFromSpecificationFieldType(specificationFieldType);
            string formattedValue = this.Proxy.GetFormattedValueWithCultureInfo(specificationFieldtypeDto, entityId, DtoFactory.NameFromCultureInfo(ci));
            return formattedValue;
        }

        ///<inheritdoc />
        public string GetSpecificationAsHtml(int specificationEntityId, int entityId, CultureInfo ci)
        {
            // The HTML is built on the server for the given culture and returned as a string.
            string specFields = this.Proxy.GetSpecificationAsHtml(specificationEntityId, entityId, DtoFactory.NameFromCultureInfo(ci));
            return specFields;
        }

        ///<inheritdoc />
        public void CopySpecificationFields(int sourceEntityId, List<int> targetEntityIds)
        {
            // Copies from one source entity to every target id in a single call.
            this.Proxy.CopySpecificationFields(sourceEntityId, targetEntityIds);
        }

        ///<inheritdoc />
        public List<SpecificationFieldType> GetAllSpecificationFieldTypesForCategory(string categoryId)
        {
            // Field types of one category, converted without caching.
            var results = this.Proxy.GetAllSpecificationFieldTypesForCategory(categoryId);
            var fieldTypes = DtoFactory.SpecificationFieldTypesFromDtos(results);
            return fieldTypes;
        }

        ///<inheritdoc />
        public List<Category> GetAllSpecificationCategories()
        {
            // Once the full list has been loaded, later calls return the cached list object
            // itself, so changes a caller makes to that list also change the cache.
            if (this.cache.HasLoadedAllSpecificationCategories)
            {
                return this.cache.SpecificationCategories;
            }

            var results = this.Proxy.GetAllSpecificationCategories();
            // Categories are converted without any type lookups.
            var categoryTypes = DtoFactory.CategoriesFromDtos(results);

            // Only a non-null conversion marks the cache as loaded. If the converter gives null,
            // an empty list is returned and the next call asks the server again.
            if (categoryTypes != null)
            {
                // Replaces any categories added earlier through single lookups or adds with the
                // full server list.
                this.cache.SpecificationCategories = categoryTypes;
                this.cache.HasLoadedAllSpecificationCategories = true;
                return categoryTypes;
            }

            return new List<Category>();
        }

        ///<inheritdoc />
        public Category GetSpecificationCategory(string id)
        {
            // Looks in the cached list first, even when the full list was never loaded, so a
            // category fetched or added earlier is served without a remote call.
            Category result = this.cache.SpecificationCategories.FirstOrDefault(c => c.Id == id);

            if (result == null)
            {
                // On a miss, the category is fetched alone and appended, but the loaded flag stays
                // false, so GetAllSpecificationCategories still fetches and replaces the list
                // later.
                result = DtoFactory.CategoryFromDto(this.Proxy.GetSpecificationCategory(id));

                if (result != null)
                {
                    this.cache.SpecificationCategories.Add(result);
                }
            }

            return result;
        }

        ///<inheritdoc />
        public Category AddSpecificationCategory(Category category)
        {
            // The category is sent as a DTO and the server's reply is converted back. Only a
            // non-null reply reaches the cache.
            DtoCategory dCategory = DtoFactory.DtoFromCategory(category);
            Category result = DtoFactory.CategoryFromDto(this.Proxy.AddSpecificationCategory(dCategory));

            if (result != null)
            {
                // Appended even when the full list has not been loaded yet. A later full load
                // replaces the list anyway.
                this.cache.SpecificationCategories.Add(result);
            }

            return result;
        }

        ///<inheritdoc />
        public Category UpdateSpecificationCategory(Category category)
        {
            DtoCategory dCategory = DtoFactory.DtoFromCategory(category);
            Category result = DtoFactory.CategoryFromDto(this.Proxy.UpdateSpecificationCategory(dCategory));

            if (result != null)
            {
                // Entries are removed by the argument's id before the server's version is added.
                // For example, updating category "A" whose reply also has id "A" leaves exactly
                // one "A" in the cache.
                this.cache.SpecificationCategories.RemoveAll(c => c.Id == category.Id);
                this.cache.SpecificationCategories.Add(result);
            }

            return result;
        }

        ///<inheritdoc />
        public bool DeleteSpecificationCategory(string id)
        {
            bool result = this.Proxy.DeleteSpecificationCategory(id);

            // The cache changes only after the server reports success. A false result leaves
            // cached entries in place.
            if (result && this.cache.SpecificationCategories.Exists(c => c.Id == id))
            {
                this.cache.SpecificationCategories.RemoveAll(c => c.Id == id);
            }
            return result;
        }

        ///<inheritdoc />
        public bool DeleteAllSpecificationCategories()
        {
            bool result = this.Proxy.DeleteAllSpecificationCategories();

            if (result)
            {
                // Clearing the list leaves the loaded flag as it was. If the full list had been
                // loaded, later GetAllSpecificationCategories calls return the now empty list
                // without asking the server.
                this.cache.SpecificationCategories.Clear();
            }
            return result;
        }

		/// <summary>
		/// All arguments go to the server as given. fromDate and toDate are strings and are not
		/// parsed or checked here.
		/// </summary>
		public List<PlannerEntity> GetPlannerGanttData(string[] dimensions, Dictionary<string, Dictionary<string, string[]>> filters, string[] groups, string barTitleFieldType, string fromDate, string toDate)
        {
            return this.Proxy.GetPlannerGanttData(dimensions, filters, groups, barTitleFieldType, fromDate, toDate);
        }

        #region LinkCopy
        /// <summary>
        /// The reason for copying a link, instead of just using it in the dto Factory and then Proxy is because of a bug in the WCF transferring of Link object.
        /// This does a reclursion loop when trying to serialize the whole link (even if DataContract and DataMember is correct)
        /// This should be revriewed, when you are trying to remove it.
        /// </summary>
        /// <param name="link"></param>
        /// <returns></returns>
        private Link CopyLink(Link link)
        {
            // Builds a fresh Link whose Source and Target are new Entity objects holding only an
            // Id, so their fields, links and other data are left out of the request.
            Link copyLink = new Link();
            copyLink.Id = link.Id;
            copyLink.Target = new Entity();
            // link.Target and link.Source must be non-null, or reading their Id throws before any
            // remote call.
            copyLink.Target.Id = link.Target.Id;
            copyLink.Source = new Entity();
            copyLink.Source.Id = link.Source.Id;
            copyLink.LinkType = link.LinkType;
            copyLink.Index = link.Index;
            // LinkEntity is carried over as the original object, unlike Source and Target, which
            // are reduced to ids.
            copyLink.LinkEntity = link.LinkEntity;
            copyLink.Inactive = link.Inactive;
            return copyLink;
        }
        #endregion

        /// <summary>
        /// Per-instance store for specification categories. HasLoadedAllSpecificationCategories
        /// tells whether SpecificationCategories holds the full server list or only categories
        /// collected one at a time.
        /// </summary>
        private class Cache
        {
            public Cache()
            {
                // Starts with an empty, non-null list, so the single-category methods can search
                // it and append to it before any full load.
                this.SpecificationCategories = new List<Category>();
                this.HasLoadedAllSpecificationCategories = false;
            }

            public bool HasLoadedAllSpecificationCategories { get; set; }
            public List<Category> SpecificationCategories { get; set; }
        }
    }
}
