/*
 * Client-side model service that sends each model operation (entity, link and field types,
 * categories, CVLs and their values, field views and sets, completeness setup, segments and change
 * feeds) to a WCF proxy, converting domain objects to and from DTOs through DtoFactory or mapping
 * extensions where the proxy needs them. For entity types, link types, categories, CVLs, CVL
 * values, field sets and field types it also keeps the manager's shared CacheHelper in step. When
 * that cache exists, most reads are answered from it. Writes go to the server first and patch the
 * cache only after the server reports success. Without a cache, every call goes to the server, and
 * field views and completeness data are never cached at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Channels;
using torlaNex.Remoting.Dto;
using torlaNex.Remoting.Log;
using torlaNex.Remoting.Objects;
using torlaNex.Remoting.Proxy;
using torlaNex.Remoting.Query;
using torlaNex.Remoting.Util;

namespace torlaNex.Remoting
{
#pragma warning disable 1591

    #region Remoting
    /// <summary>
    /// The implementation of the IModelService interface.
    /// 
    /// This class forwards the calls to the stateless WCF server-side component with EndpointConfiguration "ModelService"
    /// </summary>
    public class ModelService : IModelService
    {
        /// <summary>
        /// Builds the proxy from the given binding and address. The manager is kept only to reach
        /// its CacheHelper, which is read again on every call rather than captured here, so a cache
        /// loaded or dropped later is seen by the next call.
        /// </summary>
        internal ModelService(Binding binding, System.ServiceModel.EndpointAddress remoteAddress, RemoteManager manager)
        {
            this.Proxy = new ModelServiceProxy(binding, remoteAddress);
            this.manager = manager;
        }

        /// <summary>
        /// Owner of the optional model cache. This class never creates or disposes that cache; it
        /// only reads and patches the lists and dictionary its CacheHelper exposes.
        /// </summary>
        private readonly RemoteManager manager;

        /// <summary>
        /// Every server call goes through this proxy. The setter is internal, so a replacement
        /// assigned after construction is used by all later calls.
        /// </summary>
        internal ModelServiceProxy Proxy { get; set; }

        /// <summary>
        /// Evaluated on each access, so every method decides between cache and server at call time.
        /// A null CacheHelper means no cache: reads fall through to the server and writes skip
        /// cache upkeep.
        /// </summary>
        private bool CacheIsLoaded => manager.CacheHelper != null;

        public EntityType AddEntityType(EntityType entityType)
        {
            // The server call comes first. The converted result is appended to the cache only when
            // it is non-null, so a null result, or an exception from the proxy, leaves the cache
            // as it was.
            var ret = DtoFactory.EntityTypeFromDto(Proxy.AddEntityType(DtoFactory.DtoFromEntityType(entityType)));
            if (CacheIsLoaded && ret != null)
                manager.CacheHelper.EntityTypes.Add(ret);
            return ret;
        }

        public EntityType GetEntityType(string id)
        {
            // A null or empty id returns null without any server round trip, whether or not the
            // cache is loaded.
            if (string.IsNullOrEmpty(id))
                return null;

            if(!CacheIsLoaded)
                return DtoFactory.EntityTypeFromDto(Proxy.GetEntityType(id));

            // The cached lookup ignores case, so "Product" and "product" find the same entity
            // type. A miss returns null and does not fall back to the server.
            return manager.CacheHelper.EntityTypes.FirstOrDefault(e => e.Id.Equals(id, StringComparison.InvariantCultureIgnoreCase));
        }

        public bool DeleteEntityType(string id)
        {
            // Cache entries are removed only after the server returns true. The removal compares
            // ids with ==, which is case sensitive, while GetEntityType's lookup is not.
            var ret = Proxy.DeleteEntityType(id);

            if (CacheIsLoaded && ret)
                manager.CacheHelper.EntityTypes.RemoveAll(entityType => entityType.Id == id);
            return ret;
        }

        public List<EntityType> GetAllEntityTypes()
        {
            if (!CacheIsLoaded)
                return DtoFactory.EntityTypesFromDtos(Proxy.GetAllEntityTypes());

            // The cache's list is returned as it stands; no copy is made in this method.
            return manager.CacheHelper.EntityTypes;
        }

        public bool DeleteAllEntityTypes()
        {
            var ret = Proxy.DeleteAllEntityTypes();
            // A bulk delete resets the cached list through the setter to a new empty list instead
            // of removing items one by one.
            if (CacheIsLoaded && ret)
                manager.CacheHelper.SetEntityTypes(new List<EntityType>());
            
            return ret;
        }

        public EntityType UpdateEntityType(EntityType entityType)
        {
            var updatedEntityType = DtoFactory.EntityTypeFromDto(Proxy.UpdateEntityType(DtoFactory.DtoFromEntityType(entityType)));
            // An update removes every cached entry carrying the server-returned id and then
            // appends the result, so the updated item moves to the end of the list. For example,
            // cache [A, B, C] after updating B becomes [A, C, B'].
            if (CacheIsLoaded && updatedEntityType != null)
            {
                manager.CacheHelper.EntityTypes.RemoveAll(cachedEntityType => cachedEntityType.Id == updatedEntityType.Id);
                manager.CacheHelper.EntityTypes.Add(updatedEntityType); 
            }

            return updatedEntityType;
        }

        public List<EntityTypeStatistics> GetAllEntityTypeStatistics()
        {
                // Statistics are never cached; each call asks the server.
                return Proxy.GetAllEntityTypeStatistics();
        }

        public LinkType AddLinkType(LinkType linkType)
        {
            // Same write-through rule as entity types: server first, then the cache is appended
            // only for a non-null result.
            var ret = DtoFactory.LinkTypeFromDto(Proxy.AddLinkType(DtoFactory.DtoFromLinkType(linkType)));
            if (CacheIsLoaded && ret != null)
                manager.CacheHelper.LinkTypes.Add(ret);
            return ret;
        }

        public LinkType GetLinkType(string id)
        {
            // A null or empty id returns null before either the cache or the server is consulted.
            // The cached lookup below ignores case.
            if(string.IsNullOrEmpty(id))
                return null;

            if (!CacheIsLoaded)
                return DtoFactory.LinkTypeFromDto(Proxy.GetLinkType(id));

            // Note cache not thread safe
            return manager.CacheHelper.LinkTypes.FirstOrDefault(l => l.Id.Equals(id, StringComparison.InvariantCultureIgnoreCase));
        }

        public List<LinkType> GetAllLinkTypes()
        {
            if (!CacheIsLoaded)
                return DtoFactory.LinkTypesFromDtos(Proxy.GetAllLinkTypes());

            return manager.CacheHelper.LinkTypes;
        }

        public List<LinkType> GetLinkTypesForEntityType(string entityTypeId)
        {
            // A null or empty id yields a new empty list rather than null.
            if (string.IsNullOrEmpty(entityTypeId))
            {
                return new List<LinkType>();
            }
            // Filters whatever GetAllLinkTypes returns, from cache or server, keeping link types
            // whose source or target matches the id regardless of case. For "product", a type with
            // source "Product" and target "Item" is kept, and so is one with source "Item" and
            // target "PRODUCT".
            return GetAllLinkTypes().FindAll(l => string.Equals(l.SourceEntityTypeId, entityTypeId, StringComparison.OrdinalIgnoreCase) || string.Equals(l.TargetEntityTypeId, entityTypeId, StringComparison.OrdinalIgnoreCase));
        }

        public bool DeleteAllLinkTypes()
        {
            var ret = Proxy.DeleteAllLinkTypes();
            // The cached link type list is replaced with a new empty one only when the server
            // confirms the bulk delete.
            if (CacheIsLoaded && ret)
                manager.CacheHelper.SetLinkTypes(new List<LinkType>());
            return ret;
        }

        public bool DeleteLinkType(string id)
        {
            var ret = Proxy.DeleteLinkType(id);
            // Removal matches the id exactly, with case, and runs only after a true server result.
            if (CacheIsLoaded && ret)
                manager.CacheHelper.LinkTypes.RemoveAll(cachedLinkType => cachedLinkType.Id == id);
            return ret;
        }

        public LinkType UpdateLinkType(LinkType linkType)
        {
            var updatedLinkType = DtoFactory.LinkTypeFromDto(Proxy.UpdateLinkType(DtoFactory.DtoFromLinkType(linkType)));
            // Replace-by-id then append, as for entity types, so the updated link type ends up
            // last in the cached list.
            if (CacheIsLoaded && updatedLinkType != null)
            {
                manager.CacheHelper.LinkTypes.RemoveAll(cachedLinkType => cachedLinkType.Id == updatedLinkType.Id);
                manager.CacheHelper.LinkTypes.Add(updatedLinkType);
            }
            return updatedLinkType;
        }

        public Objects.Category AddCategory(Objects.Category category)
        {
            var ret = DtoFactory.CategoryFromDto(Proxy.AddCategory(DtoFactory.DtoFromCategory(category)));
            if (CacheIsLoaded && ret != null)
                manager.CacheHelper.Categories.Add(ret);
            return ret;
        }

        public Objects.Category GetCategory(string id)
        {
            // Unlike the entity and link type getters, the id is passed on as given without an
            // empty check. The cached lookup compares with ==, so it is case sensitive.
            if (!CacheIsLoaded)
                return DtoFactory.CategoryFromDto(Proxy.GetCategory(id));

            return manager.CacheHelper.Categories.FirstOrDefault(c => c.Id == id);
        }

        public List<Objects.Category> GetAllCategories()
        {
            if (!CacheIsLoaded)
                return DtoFactory.CategoriesFromDtos(Proxy.GetAllCategories());

            return manager.CacheHelper.Categories;
        }

        public bool DeleteCategory(string id)
        {
            var ret = Proxy.DeleteCategory(id);
            // Cached categories are removed only after the server confirms the delete, matching
            // the id exactly.
            if (CacheIsLoaded && ret)
                manager.CacheHelper.Categories.RemoveAll(cachedCategory => cachedCategory.Id == id);
            return ret;
        }

        public bool DeleteAllCategories()
        {
            var ret = Proxy.DeleteAllCategories();
            if (CacheIsLoaded && ret)
                manager.CacheHelper.SetCategories(new List<Objects.Category>());

            return ret;
        }

        public Objects.Category UpdateCategory(Objects.Category category)
        {
            var updatedCategory = DtoFactory.CategoryFromDto(Proxy.UpdateCategory(DtoFactory.DtoFromCategory(category)));
            // The updated category replaces any cached entry with the same id and is appended at
            // the end.
            if (CacheIsLoaded && updatedCategory != null)
            {
                manager.CacheHelper.Categories.RemoveAll(cachedCategory => cachedCategory.Id == updatedCategory.Id);
                manager.CacheHelper.Categories.Add(updatedCategory);
            }
            return updatedCategory;
        }

        public List<Objects.Category> GetCategoriesForEntityType(string entityTypeId)
        {
            // Resolves the entity type through GetEntityType, so the cache, the empty-id case and
            // the not-found case all apply here. Both of the last two end in an empty list.
            var entitytype = GetEntityType(entityTypeId);
            if (entitytype == null)
                return new List<Objects.Category>();

            var categories = new List<Objects.Category>();
            // Collects one category per distinct CategoryId, in the order field types first refer
            // to it. For example, field types with categories A, A, B call GetCategory twice and
            // return [A, B].
            entitytype.FieldTypes.ForEach(fieldType =>
            {
                if (categories.Exists(c => c.Id == fieldType.CategoryId) == false)
                {
                    categories.Add(GetCategory(fieldType.CategoryId));
                }
            });
            return categories;
        }

        public CVL AddCVL(CVL cvl)
        {
            // CVLs cross the proxy as domain objects with no DTO conversion. A non-null result is
            // appended to the cache.
            var ret = Proxy.AddCVL(cvl);
            if (CacheIsLoaded && ret != null)
                manager.CacheHelper.CVLs.Add(ret);
            return ret;
        }

        public CVL GetCVL(string id)
        {
            // A null or empty id returns null without a server call. The cached lookup below uses
            // ==, so it is case sensitive.
            if (string.IsNullOrEmpty(id))
                return null;

            if (!CacheIsLoaded)
                return Proxy.GetCVL(id);

            return manager.CacheHelper.CVLs.FirstOrDefault(c => c.Id == id); ;
        }

        public List<CVL> GetAllCVLs()
        {
            if (!CacheIsLoaded)
                return Proxy.GetAllCVLs();

            return manager.CacheHelper.CVLs;
        }

        public bool DeleteCVL(string id)
        {
            var ret = Proxy.DeleteCVL(id);
            // The cached CVL is removed only after the server confirms the delete.
            if(CacheIsLoaded && ret)
                manager.CacheHelper.CVLs.RemoveAll(cachedCVL => cachedCVL.Id == id);
            return ret;
        }

        public bool DeleteAllCVLs()
        {
            var ret = Proxy.DeleteAllCVLs();
            // On a confirmed bulk delete the cached CVL list is reset to a new empty list.
            if (CacheIsLoaded && ret)
                manager.CacheHelper.SetCVLs(new List<CVL>());
            return ret;
        }

        public CVL UpdateCVL(CVL cvl)
        {
            // The second proxy argument is fixed at false for every update made through this
            // method. The cache then swaps in the server's copy by id.
            var updatedCVL = Proxy.UpdateCVL(cvl, false);
            if (CacheIsLoaded && updatedCVL != null)
            {
                manager.CacheHelper.CVLs.RemoveAll(cachedCVL => cachedCVL.Id == updatedCVL.Id);
                manager.CacheHelper.CVLs.Add(updatedCVL);
            }
            return updatedCVL;
        }

        public int GetCVLCount()
        {
            // The count always comes from the server, even when the cache is loaded.
            return Proxy.GetCVLCount();
        }

        // VALUES 

        public CVLValue AddCVLValue(CVLValue cvlValue)
        {
            // The value is mapped to a DTO for the call and the reply is mapped back. The reply is
            // cached only if a bucket already exists under the argument's CVLId; this method does
            // not create a bucket for a CVL that has none.
            var ret = Proxy.AddDtoCVLValue(cvlValue.MapToDtoCvlValue()).MapToCvlValue();
            if (CacheIsLoaded && ret != null && manager.CacheHelper.CVLValues.ContainsKey(cvlValue.CVLId))
            {
                manager.CacheHelper.CVLValues[cvlValue.CVLId].Add(ret);
            }
            return ret;
        }

        public bool DeleteCVLValue(int id)
        {
            // With no cache loaded there is no bookkeeping to do, so the delete is forwarded
            // directly.
            if (!CacheIsLoaded)
                return Proxy.DeleteCVLValue(id);

            // The cached values are grouped by CVL id, and the int id alone does not say which
            // group holds the value. The value is therefore read from the server before the delete
            // call to learn its CVLId.
            var delete = Proxy.GetCVLValue(id); // Need to check that we delete an item of existing type
            var ret = Proxy.DeleteCVLValue(id);
            // The cached value is removed only after a true result, and only if the cache already
            // holds a list for that CVL.
            if (ret && manager.CacheHelper.CVLValues.ContainsKey(delete.CVLId))
            {
                manager.CacheHelper.CVLValues[delete.CVLId].RemoveAll(cachedCVLValue => cachedCVLValue.Id == id);
            }

            return ret;
        }

        public bool DeleteAllCVLValues()
        {
            var ret = Proxy.DeleteAllCVLValues();
            // Every CVL's cached values are cleared at once by replacing the whole dictionary with
            // a new empty one.
            if (CacheIsLoaded && ret)
                manager.CacheHelper.SetCVLValues(new Dictionary<string, List<CVLValue>>());
            return ret;
        }

        public bool DeleteAllCVLValuesForCVL(string cvlId)
        {
            var ret = Proxy.DeleteAllCVLValuesForCVL(cvlId);
            // Only the named CVL's group is reset to an empty list; cached values of other CVLs
            // stay as they are.
            if (CacheIsLoaded && ret)
                manager.CacheHelper.SetCVLValuesForKey(cvlId, new List<CVLValue>());
            return ret;
        }

        public CVLValue GetCVLValue(int id)
        {
            // Always reads from the server, even when the cache is loaded.
            return Proxy.GetDtoCVLValue(id).MapToCvlValue();
        }


        public CVLValue GetCVLValueByKey(string key, string cvlId)
        {
            // If either argument is null or empty, the method returns null without contacting the
            // server.
            if (string.IsNullOrEmpty(key))
                return null;
            if (string.IsNullOrEmpty(cvlId))
                return null;

            if (!CacheIsLoaded)
                return Proxy.GetDtoCVLValueByKey(key, cvlId).MapToCvlValue();

            // CacheHelper.GetCvlValueByKey takes the CVL id first, which is the reverse of this
            // method's parameter order.
            return manager.CacheHelper.GetCvlValueByKey(cvlId,key);
        }

        public List<CVLValue> GetCVLValuesForCVL(string cvlId, bool forceGet = false)
        {
            // A null or empty cvlId yields an empty list.
            if (string.IsNullOrEmpty(cvlId))
                return new List<CVLValue>();

            // forceGet skips a loaded cache and reads straight from the server. The second proxy
            // argument is fixed at false.
            if (forceGet || !CacheIsLoaded)
                return Proxy.GetDtoCVLValuesForCVL(cvlId, false).MapToCvlValues();

            
            return manager.CacheHelper.GetValuesForCvl(cvlId);
        }

        public CVLValue UpdateCVLValue(CVLValue cvlValue)
        {
            // The update is sent as a DTO and the reply is mapped back. The cache is touched only
            // when the reply is non-null and a group exists for the value's CVL.
            var ret = Proxy.UpdateDtoCVLValue(cvlValue.MapToDtoCvlValue()).MapToCvlValue();
            if (CacheIsLoaded && ret != null && manager.CacheHelper.CVLValues.ContainsKey(cvlValue.CVLId))
            {
                manager.CacheHelper.CVLValues[cvlValue.CVLId].RemoveAll(cachedCVLValue => cachedCVLValue.Id == cvlValue.Id);
                manager.CacheHelper.CVLValues[cvlValue.CVLId].Add(cvlValue);
            }
            return ret;
        }

        /// <summary>
        /// Gets all CVL values. Returns more info in the CVLValue than the GetCVLValues.
        /// </summary>
        /// <returns></returns>
        public List<CVLValue> GetAllCVLValues()
        {
            // Uncached path: the server returns a compressed payload, which is decompressed and
            // then parsed from XML into values. The manager is passed to the parser.
            if (!CacheIsLoaded)
                return Util.Utility.ParseCVLValueListFromXml(Util.Utility.Decompress(Proxy.GetAllCVLValues()), manager);

            // Cached path: every CVL's group of values is concatenated into one new list, in the
            // order the dictionary enumerates its groups.
            var all = new List<CVLValue>();
            foreach (var list in manager.CacheHelper.CVLValues.Values)
            {
                all.AddRange(list);
            }
            return all;
        }

        // ---- EXTENSIONS ----

        /// <summary>
        /// Retrieve a CVL value with given CVL id, key and specified by given culture info.
        /// </summary>
        /// <param name="cvlId"></param>
        /// <param name="cvlKey"></param>
        /// <param name="ci"></param>
        /// <returns></returns>
        public string GetCVLValueForLanguage(string cvlId, string cvlKey, System.Globalization.CultureInfo ci)
        {
            // Resolution goes through GetCVLValueByKey, so it uses the cache when loaded and
            // yields null for an empty key or CVL id.
            var value = GetCVLValueByKey(cvlKey, cvlId);
            // Every miss returns the key wrapped in brackets, so callers always get a displayable
            // string. Key "red" with no value, a null Value, or an empty text all yield "[red]".
            if (value == null)
                return "[" + cvlKey + "]";

            if (value.Value == null)
                return "[" + cvlKey + "]";

            // This is an exact type check: only a LocaleString itself takes the translated path.
            // Any other type, including a subclass, is rendered through ToString.
            if (value.Value.GetType() == typeof(LocaleString))
            {
                var localString = (LocaleString)value.Value;
                // The translation is picked through LocaleString's CultureInfo indexer. A null or
                // empty result falls back to the bracketed key.
                string translated = localString[ci];
                if (string.IsNullOrEmpty(translated))
                    return "[" + cvlKey + "]";

                return translated;
            }
            else // String or link type
            {
                if (string.IsNullOrEmpty(value.Value.ToString()))
                    return "[" + cvlKey + "]";

                return value.Value.ToString();
            }
        }

        public FieldView AddFieldView(FieldView fieldview)
        {
            // Field views are never cached. Each field view method goes straight to the server,
            // with DtoFactory conversions where objects are exchanged.
            return DtoFactory.FieldViewFromDto(Proxy.AddFieldView(DtoFactory.DtoFromFieldView(fieldview)));
        }

        public FieldView GetFieldView(string id)
        {
            return DtoFactory.FieldViewFromDto(Proxy.GetFieldView(id));
        }

        public List<FieldView> GetAllFieldViews()
        {
            return DtoFactory.FieldViewsFromDtos(Proxy.GetAllFieldViews());
        }

        public FieldView UpdateFieldView(FieldView fieldView)
        {
            return DtoFactory.FieldViewFromDto(Proxy.UpdateFieldView(DtoFactory.DtoFromFieldView(fieldView)));
        }

        public bool DeleteFieldView(string id)
        {
            return Proxy.DeleteFieldView(id);
        }

        public bool DeleteAllFieldViews()
        {
            return Proxy.DeleteAllFieldViews();
        }

        /// <summary>
        /// Membership changes are sent to the server only; no local state is kept for field views.
        /// </summary>
        public bool DeleteFieldTypeFromFieldView(string fieldViewId, string fieldTypeId)
        {
            return Proxy.DeleteFieldTypeFromFieldView(fieldViewId, fieldTypeId);
        }

        public bool AddFieldTypeToFieldView(string fieldViewId, string fieldTypeId)
        {
            return Proxy.AddFieldTypeToFieldView(fieldViewId, fieldTypeId);
        }

        public List<FieldView> GetFieldViewsForEntityType(string entityTypeId)
        {
            // Fetches all field views from the server on every call and filters on the client by
            // EntityTypeId, compared with ==, so the match is case sensitive.
            return GetAllFieldViews().Where(f => f.EntityTypeId == entityTypeId).ToList();
        }

        public List<string> GetFieldTypesForFieldView(string fieldViewId)
        {
            // Does the same full fetch, then matches the id ignoring case. When no view matches,
            // the result is a new empty list rather than null.
            var fieldview = GetAllFieldViews().FirstOrDefault(f => f.Id.Equals(fieldViewId, StringComparison.InvariantCultureIgnoreCase));
            if (fieldview != null)
            {
                return fieldview.FieldTypes;
            }
            return new List<string>();
        }

        public List<string> GetFieldViewsForFieldType(string fieldTypeId)
        {
            return Proxy.GetFieldViewsForFieldType(fieldTypeId);
        }

        public FieldSet AddFieldSet(FieldSet fieldSet)
        {
            // Field sets follow the same write-through rules as entity types: server first, then
            // the cache is appended only for a non-null result.
            var ret = DtoFactory.FieldSetFromDto(Proxy.AddFieldSet(DtoFactory.DtoFromFieldSet(fieldSet)));
            if (CacheIsLoaded && ret != null)
                manager.CacheHelper.FieldSets.Add(ret);
            return ret;
        }

        public FieldSet GetFieldSet(string id)
        {
            // The id is passed on without an empty check. The cached lookup uses ==, so it is case
            // sensitive.
            if (!CacheIsLoaded)
                return DtoFactory.FieldSetFromDto(Proxy.GetFieldSet(id));

            return manager.CacheHelper.FieldSets.FirstOrDefault(f => f.Id == id);
        }

        public List<FieldSet> GetAllFieldSets()
        {
            if (!CacheIsLoaded)
                return DtoFactory.FieldSetsFromDtos(Proxy.GetAllFieldSets());

            return manager.CacheHelper.FieldSets;
        }

        public FieldSet UpdateFieldSet(FieldSet fieldSet)
        {
            // The updated field set replaces any cached entry with the same id and is appended
            // last.
            var updatedFieldSet = DtoFactory.FieldSetFromDto(Proxy.UpdateFieldSet(DtoFactory.DtoFromFieldSet(fieldSet)));
            if (CacheIsLoaded && updatedFieldSet != null)
            {
                manager.CacheHelper.FieldSets.RemoveAll(cachedFieldSet => cachedFieldSet.Id == updatedFieldSet.Id);
                manager.CacheHelper.FieldSets.Add(updatedFieldSet);
            }
            return updatedFieldSet;
        }

        public bool DeleteFieldSet(string id)
        {
            var ret = Proxy.DeleteFieldSet(id);
            // Cached field sets with this exact id are removed only after the server confirms the
            // delete.
            if (CacheIsLoaded && ret)
                manager.CacheHelper.FieldSets.RemoveAll(cachedFieldSet => cachedFieldSet.Id == id);

            return ret;
        }

        public bool DeleteAllFieldSets()
        {
            var ret = Proxy.DeleteAllFieldSets();
            // A confirmed bulk delete resets the cached field set list to a new empty one.
            if (CacheIsLoaded && ret)
                manager.CacheHelper.SetFieldSets(new List<FieldSet>());
            return ret;
        }

        public bool DeleteFieldTypeFromFieldSet(string fieldSetId, string fieldTypeId)
        {
            // Adding or removing a field type in a field set is sent to the server only; this
            // method does not modify the cached FieldSet objects.
            return Proxy.DeleteFieldTypeFromFieldSet(fieldSetId, fieldTypeId);
        }

        public bool AddFieldTypeToFieldSet(string fieldSetId, string fieldTypeId)
        {
            return Proxy.AddFieldTypeToFieldSet(fieldSetId, fieldTypeId);
        }

        public List<FieldSet> GetFieldSetsForEntityType(string entityTypeId)
        {
            // Reads through GetAllFieldSets, so the filter runs over the cache when it is loaded.
            // EntityTypeId is compared with ==, which is case sensitive.
            return GetAllFieldSets().Where(f => f.EntityTypeId == entityTypeId).ToList();
        }

        public List<string> GetFieldTypesForFieldSet(string fieldSetId)
        {
            // Matches the set id ignoring case and returns that set's own FieldTypes list, without
            // making a copy here. When no set matches, the result is a new empty list.
            var fieldset = GetAllFieldSets().FirstOrDefault(f => f.Id.Equals(fieldSetId, StringComparison.InvariantCultureIgnoreCase));
            if (fieldset != null)
            {
                return fieldset.FieldTypes;
            }
            return new List<string>();
        }

        public FieldType AddFieldType(FieldType fieldType)
        {
            // The server-created field type is appended to the cache only when the converted
            // result is non-null.
            var ret= DtoFactory.FieldTypeFromDto(Proxy.AddFieldType(DtoFactory.DtoFromFieldType(fieldType)));
            if (CacheIsLoaded && ret != null)
                manager.CacheHelper.FieldTypes.Add(ret);
            return ret;
        }

        public bool DeleteFieldType(string id)
        {
            var ret = Proxy.DeleteFieldType(id);
            // The cache is trimmed only after the server returns true, matching the id exactly.
            if (CacheIsLoaded && ret)
                manager.CacheHelper.FieldTypes.RemoveAll(cachedFieldType => cachedFieldType.Id == id);
            return ret;
        }

        public List<FieldType> GetAllFieldTypes()
        {
            if (!CacheIsLoaded)
                return DtoFactory.FieldTypesFromDtos(Proxy.GetAllFieldTypes());
            
            return manager.CacheHelper.FieldTypes;
        }

        public bool DeleteAllFieldTypes()
        {
            var ret = Proxy.DeleteAllFieldTypes();
            // On a confirmed bulk delete the cached field type list is reset to a new empty list.
            if (CacheIsLoaded && ret)
                manager.CacheHelper.SetFieldTypes(new List<FieldType>());
            
            return ret;
        }

        public FieldType GetFieldType(string id)
        {
            // A null or empty id returns null before the cache or server is consulted. The cached
            // lookup below ignores case.
            if (string.IsNullOrEmpty(id))
                return null;

            if (!CacheIsLoaded)
                return DtoFactory.FieldTypeFromDto(Proxy.GetFieldType(id));

            // Note cache not thread safe
            return manager.CacheHelper.FieldTypes.FirstOrDefault(f => f.Id.Equals(id, StringComparison.InvariantCultureIgnoreCase));
        }

        public FieldType UpdateFieldType(FieldType fieldType)
        {
            // The updated field type replaces cached entries with its id and goes to the end of
            // the cached list.
            var updatedFieldType = DtoFactory.FieldTypeFromDto(Proxy.UpdateFieldType(DtoFactory.DtoFromFieldType(fieldType)));
            if (CacheIsLoaded && updatedFieldType != null)
            {
                manager.CacheHelper.FieldTypes.RemoveAll(cachedFieldType => cachedFieldType.Id == updatedFieldType.Id);
                manager.CacheHelper.FieldTypes.Add(updatedFieldType);
            }
            return updatedFieldType;
        }

        public List<string> GetFieldSetsForFieldType(string fieldTypeId)
        {
            return Proxy.GetFieldSetsForFieldType(fieldTypeId);
        }


        public List<FieldType> GetFieldTypesForEntityTypeAndCategory(string entityTypeId, string categoryId)
        {
            // Always answered by the server, even when the cache is loaded; the cached FieldTypes
            // list is not consulted.
            return DtoFactory.FieldTypesFromDtos(Proxy.GetFieldTypesForEntityTypeAndCategory(entityTypeId, categoryId));
        }


        public string ExportModelAsXmlString(bool includeCVLItems)
        {
            // Export goes straight to the server. The flag controls whether CVL items are included
            // in the XML.
            return Proxy.ExportModelAsXmlString(includeCVLItems);
        }

        public bool ImportModelFromXmlString(string xml)
        {
            // Import is forwarded as is. This method does not refresh or clear the local cache
            // afterwards.
            return Proxy.ImportModelFromXmlString(xml);
        }

        public CompletenessDefinition AddCompletenessDefinition(CompletenessDefinition definition)
        {
            // Definitions, groups and business rules are converted through DtoFactory, while
            // criteria, rule settings and actions cross the proxy as they are. None of the
            // completeness data is cached.
            return DtoFactory.CompletenessDefinitionFromDto(Proxy.AddCompletenessDefinition(DtoFactory.DtoFromCompletenessDefinition(definition)));
        }

        public CompletenessDefinition UpdateCompletenessDefinition(CompletenessDefinition definition)
        {
            return DtoFactory.CompletenessDefinitionFromDto(Proxy.UpdateCompletenessDefinition(DtoFactory.DtoFromCompletenessDefinition(definition)));
        }

        public bool DeleteAllCompletenessDefinitions()
        {
            return Proxy.DeleteAllCompletenessDefinitions();
        }

        public CompletenessDefinition GetCompletenessDefinition(int id)
        {
            return DtoFactory.CompletenessDefinitionFromDto(Proxy.GetCompletenessDefinition(id));
        }

        public List<CompletenessDefinition> GetAllCompletenessDefinitions()
        {
            return DtoFactory.CompletenessDefinitionsFromDtos(Proxy.GetAllCompletenessDefinitions());
        }

        public bool DeleteCompletenessDefinition(int id)
        {
            return Proxy.DeleteCompletenessDefinition(id);
        }

        public void ReCalculateCompletenessForDefinition(int definitionId)
        {
            // The recalculation is requested on the server, and no result is returned to the
            // caller.
            Proxy.ReCalculateCompletenessForDefinition(definitionId);
        }

        public CompletenessGroup AddCompletenessGroup(CompletenessGroup group)
        {
            return DtoFactory.CompletenessGroupFromDto(Proxy.AddCompletenessGroup(DtoFactory.DtoFromCompletenessGroup(group)));
        }

        public CompletenessGroup UpdateCompletenessGroup(CompletenessGroup group)
        {
            return DtoFactory.CompletenessGroupFromDto(Proxy.UpdateCompletenessGroup(DtoFactory.DtoFromCompletenessGroup(group)));
        }

        public CompletenessGroup GetCompletenessGroup(int id)
        {
            return DtoFactory.CompletenessGroupFromDto(Proxy.GetCompletenessGroup(id));
        }

        public List<CompletenessGroup> GetCompletenessGroupForDefinition(int definitionId)
        {
            return DtoFactory.CompletenessGroupsFromDtos(Proxy.GetCompletenessGroupForDefinition(definitionId));
        }

        public bool DeleteCompletenessGroup(int id)
        {
            return Proxy.DeleteCompletenessGroup(id);
        }

        public bool DeleteAllCompletenessGroups()
        {
            return Proxy.DeleteAllCompletenessGroups();
        }

        public bool DeleteAllCompletenessGroupsForDefinition(int definitionId)
        {
            return Proxy.DeleteAllCompletenessGroupsForDefinition(definitionId);
        }

        public List<CompletenessBusinessRule> GetCompletenessBusinessRulesByGroup(int groupId)
        {
            // Uses the same proxy method as GetCompletenessBusinessRulesForGroup, so both return
            // the same rules for a given group id.
            return DtoFactory.CompletenessBusinessRulesFromDtos(Proxy.GetCompletenessBusinessRulesForGroup(groupId));
        }

        public CompletenessBusinessRule GetCompletenessBusinessRulesByGroupAndRule(int groupId, int ruleId)
        {
            return DtoFactory.CompletenessBusinessRuleFromDto(Proxy.GetCompletenessBusinessRulesByGroupAndRule(groupId, ruleId));
        }

        public CompletenessBusinessRule AddCompletenessBusinessRule(CompletenessBusinessRule rule)
        {
            return DtoFactory.CompletenessBusinessRuleFromDto(Proxy.AddCompletenessBusinessRule(DtoFactory.DtoFromCompletenessBusinessRule(rule)));
        }

        public CompletenessBusinessRule ConnectExistingCompletenessBusinessRuleToNewGroup(CompletenessBusinessRule rule, int groupId)
        {
            return DtoFactory.CompletenessBusinessRuleFromDto(Proxy.ConnectExistingCompletenessBusinessRuleToNewGroup(DtoFactory.DtoFromCompletenessBusinessRule(rule), groupId));
        }

        public CompletenessBusinessRule UpdateCompletenessBusinessRuleForGroup(CompletenessBusinessRule rule, int groupId)
        {
            return DtoFactory.CompletenessBusinessRuleFromDto(Proxy.UpdateCompletenessBusinessRuleForGroup(DtoFactory.DtoFromCompletenessBusinessRule(rule), groupId));
        }

        public List<CompletenessBusinessRule> GetAllCompletenessBusinessRules()
        {
            return DtoFactory.CompletenessBusinessRulesFromDtos(Proxy.GetAllCompletenessBusinessRules());
        }

        public bool DeleteCompletenessBusinessRuleForGroup(int ruleId, int groupId)
        {
            return Proxy.DeleteCompletenessBusinessRuleForGroup(ruleId, groupId);
        }

        public bool DeleteAllCompletenessBusinessRule()
        {
            return Proxy.DeleteAllCompletenessBusinessRule();
        }

        public List<CompletenessCritera> GetAllCompletenessCriteras()
        {
            return Proxy.GetAllCompletenessCriteras();
        }

        public CompletenessCritera GetCompletenessCriteraByType(string type)
        {
            return Proxy.GetCompletenessCriteraByType(type);
        }

        public bool SetCompletenessBusinessRuleSettings(int ruleId, List<CompletenessRuleSetting> settings)
        {
            return Proxy.SetCompletenessBusinessRuleSettings(ruleId, settings);
        }

        public CompletenessRuleSetting UpdatedCompletenessRuleSetting(int settingId, string value)
        {
            return Proxy.UpdatedCompletenessRuleSetting(settingId, value);
        }

        public List<CompletenessBusinessRule> GetCompletenessBusinessRulesForGroup(int groupId)
        {
            return DtoFactory.CompletenessBusinessRulesFromDtos(Proxy.GetCompletenessBusinessRulesForGroup(groupId));
        }

        public List<CompletenessRuleSetting> GetAllCompletenessRuleSettingsForBusinessRule(int businessRuleId)
        {
            return Proxy.GetAllCompletenessRuleSettingsForBusinessRule(businessRuleId);
        }

        public List<CompletenessAction> UpdateCompletenessActions(int definitionId, int ruleId, string trigger, List<CompletenessAction> actions)
        {
            // The action list is passed to the server as given and the server's list is returned
            // unchanged.
            return Proxy.UpdateCompletenessActions(definitionId, ruleId, trigger, actions);
        }

        public List<CompletenessAction> GetCompletenessActionsByDefinitionIdRuleIdAndTrigger(int definitionid, int ruleid, string actiontrigger)
        {
            return Proxy.GetCompletenessActionsByDefinitionIdRuleIdAndTrigger(definitionid, ruleid, actiontrigger);
        }

        public List<CompletenessAction> GetCompletenessActionsByDefinitionIdGroupIdAndTrigger(int definitionid, int groupId, string actiontrigger)
        {
            return Proxy.GetCompletenessActionsByDefinitionIdGroupIdAndTrigger(definitionid, groupId, actiontrigger);
        }

        public bool DeleteCompletenessAction(int id)
        {
            return Proxy.DeleteCompletenessAction(id);
        }

        public CompletenessAction GetCompletenessAction(int id)
        {
            return Proxy.GetCompletenessAction(id);
        }

        public CompletenessAction AddCompletenessAction(CompletenessAction action)
        {
            return Proxy.AddCompletenessAction(action);
        }

        public CompletenessAction UpdateCompletenessAction(CompletenessAction action)
        {
            return Proxy.UpdateCompletenessAction(action);
        }

        public List<Segment> GetAllSegments()
        {
            // Segments are fetched from the server on every call.
            return Proxy.GetAllSegments();
        }

        public EnvironmentLatestChangesSince GetEnvironmentLatestChanges(DateTime sinceUtcDt)
        {
            // The time is passed to the server unchanged; no time zone conversion is done here.
            return Proxy.GetEnvironmentLatestChanges(sinceUtcDt);
        }
    }
    #endregion
#pragma warning restore 1591
}
