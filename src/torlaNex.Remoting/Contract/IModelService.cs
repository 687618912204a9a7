/*
 * Declares the WCF service contract through which clients manage a data model remotely. The model
 * covers entity types, link types, categories, CVLs and their values, field views, field sets and
 * field types, and completeness definitions with their groups, business rules, settings and
 * actions, plus segments and a change feed. Most kinds of object get the same set of operations:
 * add, get, get-all, update, delete and delete-all, each returning the stored object, a list or a
 * bool. Each operation takes the ids or objects it acts on as parameters. Errors reach clients as
 * the typed faults listed on each operation, drawn from ArgumentFault, DataAccessFault and
 * SecurityFault.
 */
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Objects;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace torlaNex.Remoting.Contract
{
    /// <summary>
    /// The Namespace value becomes the XML namespace of this contract's messages and metadata, so a
    /// client built against one value will not match a service exposing another; change it only
    /// together with every client.
    /// </summary>
    [ServiceContract(Namespace = "http://torlaNex.ServiceModel.Model")]
    public interface IModelService
    {
        /// <summary>
        /// Add operations return an object of the type they were given, and over WCF that reply is
        /// a freshly deserialized instance, so callers should continue with the returned object
        /// rather than the one they sent. Only fault types listed in FaultContract attributes are
        /// published in metadata as typed faults that clients can catch as FaultException&lt;T&gt;,
        /// so a new fault type thrown by an implementation needs a matching attribute here.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        EntityType AddEntityType(EntityType entityType);

        /// <summary>
        /// Entity types are addressed by string id. The contract fixes only the bool result, so
        /// what true or false signals is decided by the implementing service.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteEntityType(string id);

        /// <summary>
        /// List results are serialized as sequences; a proxy generated from metadata may expose
        /// them as arrays unless it is configured to use generic lists.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<EntityType> GetAllEntityTypes();

        /// <summary>
        /// Delete-all takes no filter, so one call affects every entity type the service holds.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllEntityTypes();

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        EntityType GetEntityType(string id);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        EntityType UpdateEntityType(EntityType entityType);

        /// <summary>
        /// Statistics are read only: the contract has no add, update or delete for
        /// EntityTypeStatistics.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<EntityTypeStatistics> GetAllEntityTypeStatistics();



        /// <summary>
        /// Link types follow the same add, get, update and delete pattern as entity types, again
        /// with string ids.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        LinkType AddLinkType(LinkType linkType);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        LinkType GetLinkType(string id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<LinkType> GetAllLinkTypes();

        /// <summary>
        /// Filters link types by an entity type id, so callers can fetch only the link types
        /// relevant to one entity type instead of filtering GetAllLinkTypes themselves.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<LinkType> GetLinkTypesForEntityType(string entityTypeId);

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
        LinkType UpdateLinkType(LinkType linkType);



        /// <summary>
        /// Categories use string ids and the same operation pattern; update and add both declare
        /// ArgumentFault for rejected input objects.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        Category AddCategory(Category category);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        Category GetCategory(string id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<Category> GetAllCategories();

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
        Category UpdateCategory(Category category);

        /// <summary>
        /// Unlike the other per-entity-type lookups, this one also declares ArgumentFault, so
        /// clients calling it should be ready for that fault as well.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<Category> GetCategoriesForEntityType(string entityTypeId);


        /// <summary>
        /// CVLs are addressed by string id, while their values are addressed by int id.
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
        /// Returns only a count, so a caller that needs the number of CVLs avoids transferring the
        /// full list from GetAllCVLs.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        int GetCVLCount();

        /// <summary>
        /// DeleteCVL declares ArgumentFault in addition to the data access and security faults, so
        /// it can reject an id that the other delete operations have no typed fault for.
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
        /// A default parameter value is not carried in service metadata, so clients built from
        /// generated proxies must pass clearParrent explicitly. Only callers compiled against this
        /// interface itself get the false default.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CVL UpdateCVL(CVL cvl, bool clearParrent = false);


        /// <summary>
        /// CVL values carry int ids, unlike the string ids of their parent CVLs.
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
        /// Removes the values of one CVL, identified by its string id, without touching values of
        /// other CVLs.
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
        /// Looks up a value by key together with a CVL id, so a key on its own is not enough to
        /// select a value.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CVLValue GetCVLValueByKey(string key, string cvlId);

        /// <summary>
        /// forceGet defaults to false here, but as with other defaulted parameters in this
        /// contract, proxy-based clients must supply it themselves.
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
        /// Returns every CVL value as one string rather than a List&lt;CVLValue&gt;; the contract
        /// does not fix the format of that string, so callers must follow the implementing service.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        string GetAllCVLValues();



        /// <summary>
        /// Field views use string ids. Their field type membership is managed by the pair
        /// operations below rather than by sending a whole updated FieldView.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        FieldView AddFieldView(FieldView fieldview);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        FieldView GetFieldView(string id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<FieldView> GetAllFieldViews();

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        FieldView UpdateFieldView(FieldView fieldView);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteFieldView(string id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteAllFieldViews();

        /// <summary>
        /// Membership changes take a field view id and a field type id, so one call adds or removes
        /// a single link without resending the view.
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
        List<FieldView> GetFieldViewsForEntityType(string entityTypeId);

        /// <summary>
        /// Field type membership is exposed in both directions, each returning plain string ids:
        /// the field types in a view here, and the views holding a field type in
        /// GetFieldViewsForFieldType.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<string> GetFieldTypesForFieldView(string fieldViewId);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<string> GetFieldViewsForFieldType(string fieldTypeId);


        /// <summary>
        /// Field sets mirror field views, with their own add, get, update, delete and membership
        /// operations keyed by string ids.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        FieldSet AddFieldSet(FieldSet fieldSet);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        FieldSet GetFieldSet(string id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<FieldSet> GetAllFieldSets();

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        FieldSet UpdateFieldSet(FieldSet fieldSet);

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
        /// Adding a field type to a field set declares ArgumentFault, which the matching field view
        /// operation does not.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool AddFieldTypeToFieldSet(string fieldSetId, string fieldTypeId);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<FieldSet> GetFieldSetsForEntityType(string entityTypeId);

        /// <summary>
        /// Field set membership is also exposed in both directions as lists of string ids.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<string> GetFieldTypesForFieldSet(string fieldSetId);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<string> GetFieldSetsForFieldType(string fieldTypeId);


        /// <summary>
        /// Field types use string ids and are the members referenced by id from field views and
        /// field sets.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        FieldType AddFieldType(FieldType fieldType);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteFieldType(string id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<FieldType> GetAllFieldTypes();

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllFieldTypes();

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        FieldType GetFieldType(string id);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        FieldType UpdateFieldType(FieldType fieldType);

        /// <summary>
        /// Narrows field types by two ids at once, an entity type id and a category id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<FieldType> GetFieldTypesForEntityTypeAndCategory(string entityTypeId, string categoryId);

        /// <summary>
        /// Export and import move the model as a single XML string. includeCVLItems is the caller's
        /// switch for whether CVL items go into the export.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        string ExportModelAsXmlString(bool includeCVLItems);

        /// <summary>
        /// Import takes the whole model as one XML string and reports the outcome as a bool; input
        /// rejected by the service comes back as an ArgumentFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool ImportModelFromXmlString(string xml);

        /// <summary>
        /// Completeness definitions, groups, business rules and actions use int ids, unlike the
        /// string ids of the model types above.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessDefinition AddCompletenessDefinition(CompletenessDefinition definition);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllCompletenessDefinitions();

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessDefinition UpdateCompletenessDefinition(CompletenessDefinition definition);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessDefinition GetCompletenessDefinition(int id);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CompletenessDefinition> GetAllCompletenessDefinitions();

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteCompletenessDefinition(int id);

        /// <summary>
        /// Although this returns void, it is not marked IsOneWay, so the client still waits for a
        /// reply and can receive the declared faults.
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
        CompletenessGroup AddCompletenessGroup(CompletenessGroup group);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessGroup UpdateCompletenessGroup(CompletenessGroup rule);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessGroup GetCompletenessGroup(int id);

        /// <summary>
        /// Groups are fetched per definition by int id; GetCompletenessGroup fetches a single
        /// group.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CompletenessGroup> GetCompletenessGroupForDefinition(int definitionId);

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

        /// <summary>
        /// Scoped delete: removes only the groups of one definition, unlike
        /// DeleteAllCompletenessGroups.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllCompletenessGroupsForDefinition(int definitionId);

        /// <summary>
        /// Selects one business rule by both group id and rule id, so a rule is looked up in the
        /// context of a group.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessBusinessRule GetCompletenessBusinessRulesByGroupAndRule(int groupId, int ruleId);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CompletenessBusinessRule> GetCompletenessBusinessRulesForGroup(int groupId);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessBusinessRule AddCompletenessBusinessRule(CompletenessBusinessRule rule);

        /// <summary>
        /// Connect, update and delete for business rules all take a group id alongside the rule, so
        /// these operations act on a rule's place in one group.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessBusinessRule ConnectExistingCompletenessBusinessRuleToNewGroup(CompletenessBusinessRule rule, int groupId);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessBusinessRule UpdateCompletenessBusinessRuleForGroup(CompletenessBusinessRule rule, int groupId);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CompletenessBusinessRule> GetAllCompletenessBusinessRules();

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
        /// Settings are sent as a list for one rule id in one call; the individual setting update
        /// below changes a single value by setting id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool SetCompletenessBusinessRuleSettings(int ruleId, List<CompletenessRuleSetting> settings);

        /// <summary>
        /// Setting values travel as strings whatever kind of value the setting holds.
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
        /// Actions are replaced as a list keyed by definition id, rule id and a trigger string, and
        /// the resulting list is returned.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CompletenessAction> UpdateCompletenessActions(int definitionId, int ruleId, string trigger, List<CompletenessAction> actions);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CompletenessAction> GetCompletenessActionsByDefinitionIdRuleIdAndTrigger(int definitionid, int ruleid, string actiontrigger);

        /// <summary>
        /// Same lookup as the rule-based variant above, but keyed by group id instead of rule id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CompletenessAction> GetCompletenessActionsByDefinitionIdGroupIdAndTrigger(int definitionid, int groupId, string actiontrigger);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteCompletenessAction(int id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessAction GetCompletenessAction(int id);

        /// <summary>
        /// Single actions can also be added, fetched, updated and deleted by int id, outside the
        /// per-trigger list operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessAction AddCompletenessAction(CompletenessAction action);
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        CompletenessAction UpdateCompletenessAction(CompletenessAction action);

        /// <summary>
        /// Segments are read only here: only a get-all operation is declared.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<Segment> GetAllSegments();

        /// <summary>
        /// Takes a DateTime marking the point from which changes are requested; the result type
        /// bundles what has changed since then.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        EnvironmentLatestChangesSince GetEnvironmentLatestChanges(DateTime sinceUtcDt);
    }
}
