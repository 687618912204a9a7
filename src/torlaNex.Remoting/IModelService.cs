/*
 * Declares the remote contract for reading and changing a data model: entity types and the link
 * types, categories, field types, field views and field sets tied to them, CVLs and their values,
 * and completeness definitions with their groups, business rules, settings and actions. It also
 * covers segments and a change summary. Many item kinds share one pattern of add, get by id, get
 * all, update, delete by id and delete all, with extra lookups keyed by an owning entity type,
 * CVL, definition or group. Model items are keyed by string ids, while CVL values and completeness
 * items use int ids.
 */
using System;
using System.Collections.Generic;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting
{
    public interface IModelService
    {
        /// <summary>
        /// Adds a new entity type to the system.
        /// </summary>
        EntityType AddEntityType(EntityType entityType);

        /// <summary>
        /// Deletes an entity type from the system.
        /// </summary>
        /// <returns><c>true</c>, if entity type was deleted, <c>false</c> otherwise.</returns>
        bool DeleteEntityType(string id);

        List<EntityType> GetAllEntityTypes();
        bool DeleteAllEntityTypes();

        /// <summary>
        /// Gets an EntityType given its unique identifier.
        /// </summary>
        /// <returns>The EntityType.</returns>
        EntityType GetEntityType(string id);

        EntityType UpdateEntityType(EntityType entityType);

        List<EntityTypeStatistics> GetAllEntityTypeStatistics();

        LinkType AddLinkType(LinkType linkType);
        LinkType GetLinkType(string id);
        List<LinkType> GetAllLinkTypes();
        /// <summary>
        /// Lookups scoped to an entity type, here and for categories, field views, field sets and
        /// field types, take the same string id that GetEntityType accepts.
        /// </summary>
        List<LinkType> GetLinkTypesForEntityType(string entityTypeId);

        bool DeleteAllLinkTypes();

        bool DeleteLinkType(string id);
        LinkType UpdateLinkType(LinkType linkType);

        Category AddCategory(Category category);
        Category GetCategory(string id);
        List<Category> GetAllCategories();

        bool DeleteCategory(string id);
        bool DeleteAllCategories();
        Category UpdateCategory(Category category);
        List<Category> GetCategoriesForEntityType(string entityTypeId);


        CVL AddCVL(CVL cvl);
        CVL GetCVL(string id);
        List<CVL> GetAllCVLs();
        /// <summary>
        /// GetCVLCount returns only an int, so a caller can get a count without taking the list
        /// from GetAllCVLs.
        /// </summary>
        int GetCVLCount();

        bool DeleteCVL(string id);
        bool DeleteAllCVLs();
        CVL UpdateCVL(CVL cvl);
        CVLValue AddCVLValue(CVLValue cvlValue);

        /// <summary>
        /// CVL values, unlike CVLs, are keyed by int ids. DeleteAllCVLValuesForCVL narrows the
        /// deletion to one CVL, given by its string id.
        /// </summary>
        bool DeleteCVLValue(int id);
        bool DeleteAllCVLValues();
        bool DeleteAllCVLValuesForCVL(string cvlId);


        CVLValue GetCVLValue(int id);
        /// <summary>
        /// The key comes first here, while GetCVLValueForLanguage takes cvlId before cvlKey; all of
        /// these are strings, so a swapped order still compiles.
        /// </summary>
        CVLValue GetCVLValueByKey(string key, string cvlId);
        /// <summary>
        /// forceGet is optional and defaults to false. C# writes that default into each call site,
        /// so changing it reaches callers only once they are rebuilt.
        /// </summary>
        List<CVLValue> GetCVLValuesForCVL(string cvlId, bool forceGet = false);
        CVLValue UpdateCVLValue(CVLValue cvlValue);

        List<CVLValue> GetAllCVLValues();

        string GetCVLValueForLanguage(string cvlId, string cvlKey, System.Globalization.CultureInfo ci);


        FieldView AddFieldView(FieldView fieldview);
        FieldView GetFieldView(string id);
        List<FieldView> GetAllFieldViews();
        FieldView UpdateFieldView(FieldView fieldView);
        bool DeleteFieldView(string id);
        bool DeleteAllFieldViews();



        /// <summary>
        /// Both field-view membership calls take the field view id first and the field type id
        /// second.
        /// </summary>
        bool DeleteFieldTypeFromFieldView(string fieldViewId, string fieldTypeId);
        bool AddFieldTypeToFieldView(string fieldViewId, string fieldTypeId);


        List<FieldView> GetFieldViewsForEntityType(string entityTypeId);
        /// <summary>
        /// Returns strings, not FieldType objects, while GetFieldViewsForEntityType returns full
        /// FieldView objects. GetFieldViewsForFieldType reads the same link the other way, also as
        /// strings.
        /// </summary>
        List<string> GetFieldTypesForFieldView(string fieldViewId);
        List<string> GetFieldViewsForFieldType(string fieldTypeId);

        FieldSet AddFieldSet(FieldSet fieldSet);
        FieldSet GetFieldSet(string id);
        List<FieldSet> GetAllFieldSets();
        FieldSet UpdateFieldSet(FieldSet fieldSet);
        bool DeleteFieldSet(string id);
        bool DeleteAllFieldSets();

        /// <summary>
        /// Field sets mirror the field-view membership calls, with the same argument order: set id,
        /// then field type id.
        /// </summary>
        bool DeleteFieldTypeFromFieldSet(string fieldSetId, string fieldTypeId);
        bool AddFieldTypeToFieldSet(string fieldSetId, string fieldTypeId);



        List<FieldSet> GetFieldSetsForEntityType(string entityTypeId);
        List<string> GetFieldTypesForFieldSet(string fieldSetId);
        List<string> GetFieldSetsForFieldType(string fieldTypeId);


        FieldType AddFieldType(FieldType fieldType);
        bool DeleteFieldType(string id);
        List<FieldType> GetAllFieldTypes();
        bool DeleteAllFieldTypes();
        FieldType GetFieldType(string id);
        FieldType UpdateFieldType(FieldType fieldType);

        List<FieldType> GetFieldTypesForEntityTypeAndCategory(string entityTypeId, string categoryId);

        /// <summary>
        /// The whole model travels as one XML string, and includeCVLItems is the only export
        /// option. The import reports its outcome only as a bool.
        /// </summary>
        string ExportModelAsXmlString(bool includeCVLItems);
        bool ImportModelFromXmlString(string xml);


        CompletenessDefinition AddCompletenessDefinition(CompletenessDefinition definition);
        bool DeleteAllCompletenessDefinitions();
        CompletenessDefinition UpdateCompletenessDefinition(CompletenessDefinition definition);
        CompletenessDefinition GetCompletenessDefinition(int id);
        List<CompletenessDefinition> GetAllCompletenessDefinitions();
        bool DeleteCompletenessDefinition(int id);
        /// <summary>
        /// Returns void, so a caller gets no result or status back from a recalculation.
        /// </summary>
        void ReCalculateCompletenessForDefinition(int definitionId);



        CompletenessGroup AddCompletenessGroup(CompletenessGroup group);
        CompletenessGroup UpdateCompletenessGroup(CompletenessGroup rule);
        CompletenessGroup GetCompletenessGroup(int id);
        /// <summary>
        /// Groups are listed per definition by int id; there is a delete-all for groups but no
        /// get-all.
        /// </summary>
        List<CompletenessGroup> GetCompletenessGroupForDefinition(int definitionId);
        bool DeleteCompletenessGroup(int id);
        bool DeleteAllCompletenessGroups();
        bool DeleteAllCompletenessGroupsForDefinition(int definitionId);



        /// <summary>
        /// Takes groupId before ruleId, while the connect, update and delete-for-group methods put
        /// the rule first and the group id last. All ids are int, so a swap compiles.
        /// </summary>
        CompletenessBusinessRule GetCompletenessBusinessRulesByGroupAndRule(int groupId, int ruleId);
        List<CompletenessBusinessRule> GetCompletenessBusinessRulesForGroup(int groupId);
        CompletenessBusinessRule AddCompletenessBusinessRule(CompletenessBusinessRule rule);
        CompletenessBusinessRule ConnectExistingCompletenessBusinessRuleToNewGroup(CompletenessBusinessRule rule, int groupId);
        CompletenessBusinessRule UpdateCompletenessBusinessRuleForGroup(CompletenessBusinessRule rule, int groupId);          
          
        List<CompletenessBusinessRule> GetAllCompletenessBusinessRules();
        List<CompletenessRuleSetting> GetAllCompletenessRuleSettingsForBusinessRule(int businessRuleId);
        bool DeleteCompletenessBusinessRuleForGroup(int ruleId, int groupId);
        bool DeleteAllCompletenessBusinessRule();
        List<CompletenessCritera> GetAllCompletenessCriteras();
        CompletenessCritera GetCompletenessCriteraByType(string type);
        bool SetCompletenessBusinessRuleSettings(int ruleId, List<CompletenessRuleSetting> settings);
        CompletenessRuleSetting UpdatedCompletenessRuleSetting(int settingId, string value);



        /// <summary>
        /// Actions are addressed by a definition id, a rule or group id and a string trigger. The
        /// lowercase parameter names on the two get methods must be matched exactly by callers who
        /// use named arguments.
        /// </summary>
        List<CompletenessAction> UpdateCompletenessActions(int definitionId, int ruleId, string trigger, List<CompletenessAction> actions);
        List<CompletenessAction> GetCompletenessActionsByDefinitionIdRuleIdAndTrigger(int definitionid, int ruleid, string actiontrigger);
        List<CompletenessAction> GetCompletenessActionsByDefinitionIdGroupIdAndTrigger(int definitionid, int groupId, string actiontrigger);
        bool DeleteCompletenessAction(int id);
        CompletenessAction GetCompletenessAction(int id);
        CompletenessAction AddCompletenessAction(CompletenessAction action);
        CompletenessAction UpdateCompletenessAction(CompletenessAction action);

        //Segment
        List<Segment> GetAllSegments();

        /// <summary>
        /// Gets a super short summary of latest changes for the provided date time in UTC.
        /// </summary>
        /// <returns>A summary of the latest changes for the environment.</returns>
        EnvironmentLatestChangesSince GetEnvironmentLatestChanges(DateTime sinceUtcDt);
    }
}
