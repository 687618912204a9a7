/*
 * Declares the second version of a WCF service contract for reading and changing a data model:
 * entity types, link types, categories, CVLs and their values, field views, field sets, field
 * types, completeness definitions with their groups, rules, settings and actions, XML import and
 * export of the whole model, and synchronization queries. It holds no logic; a service class
 * implements it, and clients call it through a generated proxy or a channel built on this
 * interface. Most regions repeat one pattern of Add, Get, GetAll, Update, Delete and DeleteAll
 * operations. Model items mostly use string ids, while CVL values and completeness items use int
 * ids. Each operation lists the fault detail types it may raise as typed faults.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using torlaNex.Remoting.Dto;
using torlaNex.Remoting.Objects;
using torlaNex.Remoting.Faults;

namespace torlaNex.Remoting.Contract.v2
{
    /// <summary>
    /// The namespace set here becomes the XML namespace of every message and of the default action
    /// of each operation. Changing it, or renaming or removing an operation, breaks clients built
    /// against the current shape. Adding new operations leaves existing clients working.
    /// </summary>
    [ServiceContract(Namespace = "http://torlaNex.ServiceModel.ModelV2")]
    public interface IModelServiceV2
    {
        #region EntityTypes

        /// <summary>
        /// A FaultContract attribute puts a fault detail type into the metadata, so a
        /// FaultException of that type reaches the client with its detail. A detail type that is
        /// not listed reaches the client only as an untyped fault. Most Add and Update operations
        /// that take a whole object list ArgumentFault as well.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoEntityType AddEntityType(DtoEntityType entityType);

        /// <summary>
        /// This operation takes only an id and lists no ArgumentFault, so it can raise only the two
        /// listed detail types as typed faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteEntityType(string id);

        /// <summary>
        /// The List return is serialized as a collection. A proxy generated from metadata may
        /// expose it as an array or a list, depending on the generator's collection setting.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoEntityType> GetAllEntityTypes();

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllEntityTypes();

        /// <summary>
        /// Only the id string crosses the wire, and the whole DtoEntityType comes back as a new
        /// deserialized object on the client.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoEntityType GetEntityType(string id);

        /// <summary>
        /// The argument is serialized to the service. Any change the service makes to it reaches
        /// the caller only through the returned object, not through the instance that was passed
        /// in.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoEntityType UpdateEntityType(DtoEntityType entityType);

        /// <summary>
        /// This operation returns EntityTypeStatistics rather than DtoEntityType. That type, like
        /// every type in these signatures, must be serializable by the contract's serializer.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<EntityTypeStatistics> GetAllEntityTypeStatistics();

        #endregion EntityTypes

        #region LinkTypes

        /// <summary>
        /// Follows the same Add pattern as entity types: one object in, the stored object back,
        /// with ArgumentFault available for a rejected argument.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoLinkType AddLinkType(DtoLinkType linkType);
        
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoLinkType GetLinkType(string id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoLinkType> GetAllLinkTypes();

        /// <summary>
        /// This filters link types by an entity type id and lists no ArgumentFault, unlike
        /// GetCategoriesForEntityType, which takes the same kind of argument.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoLinkType> GetLinkTypesForEntityType(string entityTypeId);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllLinkTypes();

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteLinkType(string id);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoLinkType UpdateLinkType(DtoLinkType linkType);

        #endregion LinkTypes

        #region Categories

        /// <summary>
        /// Categories use the same string-keyed Add, Get, Update and Delete set as entity types and
        /// link types.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCategory AddCategory(DtoCategory category);
       

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCategory GetCategory(string id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoCategory> GetAllCategories();

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteCategory(string id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllCategories();
   
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCategory UpdateCategory(DtoCategory category);

        /// <summary>
        /// This operation lists ArgumentFault, so a rejected entityTypeId can reach the caller as a
        /// typed fault. The matching lookups for link types, field views and field sets list no
        /// ArgumentFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoCategory> GetCategoriesForEntityType(string entityTypeId);

        #endregion Categories

        #region CVL

        /// <summary>
        /// CVLs are keyed by string ids, while the CVLValue operations further down use int ids for
        /// single values.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CVL AddCVL(CVL cvl);
    
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CVL GetCVL(string id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CVL> GetAllCVLs();

        /// <summary>
        /// Returns only a number, so a client can learn how many CVLs exist without receiving the
        /// whole GetAllCVLs payload.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        int GetCVLCount();

        /// <summary>
        /// Unlike DeleteCVLValue, this delete lists ArgumentFault. The order of the FaultContract
        /// attributes has no effect.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteCVL(string id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllCVLs();
 
        /// <summary>
        /// The C# default for clearParrent is compiled into the caller and is not part of the
        /// service metadata. A client compiled against this interface passes false when it omits
        /// the argument, while a proxy generated from metadata has to pass the value itself.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CVL UpdateCVL(CVL cvl, bool clearParrent = false);

        #endregion CVL

        #region CVLValue

        /// <summary>
        /// CVL values are added as whole objects but addressed by int id for Get and Delete.
        /// GetCVLValueByKey gives a lookup by a string key inside one CVL.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CVLValue AddCVLValue(CVLValue cvlValue);
 
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteCVLValue(int id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllCVLValues();

        /// <summary>
        /// Removes only the values of the named CVL. DeleteAllCVLValues above takes no argument and
        /// is not scoped.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllCVLValuesForCVL(string cvlId);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CVLValue GetCVLValue(int id);

        /// <summary>
        /// The lookup needs both a key and a cvlId. The two are plain strings, so passing them in
        /// swapped order compiles without error.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CVLValue GetCVLValueByKey(string key, string cvlId);

        /// <summary>
        /// forceGet defaults to false in the same way clearParrent does: the default is applied at
        /// the caller, not by the service.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CVLValue> GetCVLValuesForCVL(string cvlId, bool forceGet = false);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CVLValue UpdateCVLValue(CVLValue cvlValue);

        /// <summary>
        /// Unlike GetCVLValuesForCVL, this returns every value as one string rather than typed
        /// objects. The layout of that string is set by the implementation, not by this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        string GetAllCVLValues();

        #endregion CVLValue

        #region DtoCVLValue

        /// <summary>
        /// WCF needs a distinct name for each operation in a contract, so this parallel set for
        /// DtoCVLValue uses its own method names instead of overloading the CVLValue operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCVLValue AddDtoCVLValue(DtoCVLValue cvlValue);
   
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCVLValue GetDtoCVLValue(int id);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCVLValue GetDtoCVLValueByKey(string key, string cvlId);

        /// <summary>
        /// This works like GetCVLValuesForCVL, with the same caller-side default for forceGet, but
        /// returns DtoCVLValue objects.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoCVLValue> GetDtoCVLValuesForCVL(string cvlId, bool forceGet = false);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCVLValue UpdateDtoCVLValue(DtoCVLValue cvlValue);

        #endregion DtoCVLValue

        #region FieldViews

        /// <summary>
        /// Field views follow the string-keyed Add, Get, Update and Delete pattern and add
        /// operations that tie field types to a view.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoFieldView AddFieldView(DtoFieldView fieldview);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoFieldView GetFieldView(string id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoFieldView> GetAllFieldViews();

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoFieldView UpdateFieldView(DtoFieldView fieldView);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteFieldView(string id);

        /// <summary>
        /// Only DataAccessFault is declared here, so that is the only detail type callers of this
        /// operation can receive as a typed fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteAllFieldViews();

        /// <summary>
        /// Removes the link between one field view and one field type, both given by id. This
        /// operation lists ArgumentFault, while AddFieldTypeToFieldView does not.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteFieldTypeFromFieldView(string fieldViewId, string fieldTypeId);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool AddFieldTypeToFieldView(string fieldViewId, string fieldTypeId);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoFieldView> GetFieldViewsForEntityType(string entityTypeId);

        /// <summary>
        /// This operation and GetFieldViewsForFieldType walk the view and field type link in
        /// opposite directions. Both return plain strings rather than DTOs.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<string> GetFieldTypesForFieldView(string fieldViewId);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<string> GetFieldViewsForFieldType(string fieldTypeId);

        #endregion FieldViews

        #region FieldSets

        /// <summary>
        /// Field sets mirror the field view operations one for one, including adding a field type
        /// to a set and removing it.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoFieldSet AddFieldSet(DtoFieldSet fieldSet);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoFieldSet GetFieldSet(string id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoFieldSet> GetAllFieldSets();
     
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoFieldSet UpdateFieldSet(DtoFieldSet fieldSet);
      
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteFieldSet(string id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllFieldSets();
      
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteFieldTypeFromFieldSet(string fieldSetId, string fieldTypeId);

        /// <summary>
        /// Unlike AddFieldTypeToFieldView, this operation also lists ArgumentFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool AddFieldTypeToFieldSet(string fieldSetId, string fieldTypeId);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoFieldSet> GetFieldSetsForEntityType(string entityTypeId);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<string> GetFieldTypesForFieldSet(string fieldSetId);

        /// <summary>
        /// This is the reverse of GetFieldTypesForFieldSet: it starts from a field type and returns
        /// strings for the sets that contain it.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<string> GetFieldSetsForFieldType(string fieldTypeId);

        #endregion FieldSets

        #region FieldTypes

        /// <summary>
        /// Field types use the same string-keyed Add, Get, Update and Delete set as the other model
        /// items.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoFieldType AddFieldType(DtoFieldType fieldType);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteFieldType(string id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoFieldType> GetAllFieldTypes();

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllFieldTypes();

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoFieldType GetFieldType(string id);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoFieldType UpdateFieldType(DtoFieldType fieldType);

        /// <summary>
        /// Both filters are required by the signature and are passed as two plain strings in the
        /// order entity type, then category.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoFieldType> GetFieldTypesForEntityTypeAndCategory(string entityTypeId, string categoryId);

        #endregion FieldTypes

        #region Model 

        /// <summary>
        /// The whole model comes back as one string, and includeCVLItems widens its content. A
        /// large model can exceed the binding's maximum received message size or reader quotas on
        /// the client.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        string ExportModelAsXmlString(bool includeCVLItems);

        /// <summary>
        /// The whole model goes up as one string, so the service binding's message size limits
        /// apply to the request. A rejected document can return ArgumentFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool ImportModelFromXmlString(string xml);

        #endregion

        #region Model - Completenesses

        /// <summary>
        /// Completeness definitions, groups, rules, settings and actions are all addressed by int
        /// ids. Groups and rules are reached through their definition id or group id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCompletenessDefinition AddCompletenessDefinition(DtoCompletenessDefinition definition);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllCompletenessDefinitions();

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCompletenessDefinition UpdateCompletenessDefinition(DtoCompletenessDefinition definition);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCompletenessDefinition GetCompletenessDefinition(int id);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoCompletenessDefinition> GetAllCompletenessDefinitions();

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteCompletenessDefinition(int id);

        /// <summary>
        /// The method returns void but is not marked IsOneWay, so the call is still request and
        /// reply. The caller waits until the service finishes and can receive the listed faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        void ReCalculateCompletenessForDefinition(int definitionId);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCompletenessGroup AddCompletenessGroup(DtoCompletenessGroup group);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCompletenessGroup UpdateCompletenessGroup(DtoCompletenessGroup rule);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCompletenessGroup GetCompletenessGroup(int id);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoCompletenessGroup> GetCompletenessGroupForDefinition(int definitionId);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteCompletenessGroup(int id);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllCompletenessGroups();

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllCompletenessGroupsForDefinition(int definitionId);
        
        /// <summary>
        /// Despite the plural name, this returns one rule, picked by the pair of group id first and
        /// rule id second.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCompletenessBusinessRule GetCompletenessBusinessRulesByGroupAndRule(int groupId, int ruleId);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoCompletenessBusinessRule> GetCompletenessBusinessRulesForGroup(int groupId);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCompletenessBusinessRule AddCompletenessBusinessRule(DtoCompletenessBusinessRule rule);

        /// <summary>
        /// The target group is passed apart from the rule object, so the group id inside the rule
        /// object does not pick the group.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCompletenessBusinessRule ConnectExistingCompletenessBusinessRuleToNewGroup(DtoCompletenessBusinessRule rule, int groupId);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        DtoCompletenessBusinessRule UpdateCompletenessBusinessRuleForGroup(DtoCompletenessBusinessRule rule, int groupId);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<DtoCompletenessBusinessRule> GetAllCompletenessBusinessRules();

        /// <summary>
        /// The ints come in the order rule id, then group id, which is the reverse of
        /// GetCompletenessBusinessRulesByGroupAndRule. For example, swapping 7 and 3 compiles and
        /// silently addresses a different pair.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteCompletenessBusinessRuleForGroup(int ruleId, int groupId);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllCompletenessBusinessRule();

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CompletenessCritera> GetAllCompletenessCriteras();

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessCritera GetCompletenessCriteraByType(string type);

        /// <summary>
        /// The settings for one rule are sent together in a single list, keyed by the rule's int
        /// id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool SetCompletenessBusinessRuleSettings(int ruleId, List<CompletenessRuleSetting> settings);

        /// <summary>
        /// The new value travels as a string, whatever kind of value the setting holds.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessRuleSetting UpdatedCompletenessRuleSetting(int settingId, string value);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CompletenessRuleSetting> GetAllCompletenessRuleSettingsForBusinessRule(int businessRuleId);

        /// <summary>
        /// Actions are grouped by definition, rule and a trigger string. The whole list for that
        /// group is sent in one call and the resulting list comes back.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CompletenessAction> UpdateCompletenessActions(int definitionId, int ruleId, string trigger, List<CompletenessAction> actions);

        /// <summary>
        /// Parameter names become element names in the request message. Renaming definitionid,
        /// ruleid or actiontrigger therefore changes the wire format for clients already built
        /// against this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CompletenessAction> GetCompletenessActionsByDefinitionIdRuleIdAndTrigger(int definitionid, int ruleid, string actiontrigger);


        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CompletenessAction> GetCompletenessActionsByDefinitionIdGroupIdAndTrigger(int definitionid, int groupId, string actiontrigger);

        /// <summary>
        /// The single-action operations from here to UpdateCompletenessAction list only
        /// DataAccessFault and SecurityFault, with no ArgumentFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteCompletenessAction(int id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessAction GetCompletenessAction(int id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessAction AddCompletenessAction(CompletenessAction action);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessAction UpdateCompletenessAction(CompletenessAction action);

        #endregion

        #region Synchronization 

        /// <summary>
        /// Returns every segment in one response, with no paging arguments in the contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<Segment> GetAllSegments();

        /// <summary>
        /// The DateTime is serialized together with its Kind. This contract does not convert it to
        /// UTC, so the caller has to supply a value that is already UTC.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        EnvironmentLatestChangesSince GetEnvironmentLatestChanges(DateTime sinceUtcDt);

        #endregion


    }
}
