/*
 * Declares the remote contract for print setup. It covers editions, languages, attribute
 * definitions and sets, and attribute set impls, which are linked to editions and reach table
 * columns through attribute mappings. It also covers table definitions and columns, formatters and
 * their attribute mappings, extensions, object templates, delimiters, field value mappings,
 * display information, and text variables with translations. Most items are keyed by long ids, but
 * formatters, formatter mappings and extensions use int ids. Languages can only be read here,
 * through a get-all and a get-by-id.
 */
using System.Collections.Generic;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting
{
    public interface IPrintService
    {
        List<Edition> GetAllEditions();
        Edition GetEdition(long id);
        Edition AddEdition(Edition edition);
        Edition UpdateEdition(Edition edition);
        bool DeleteEdition(long id);

        bool DeleteAllEditions();

        List<Language> GetAllLanguages();
        Language GetLanguage(long id);

        AttributeDefinition GetAttributeDefinition(long id);
        List<AttributeDefinition> GetAllAttributeDefinitions();
        AttributeDefinition AddAttributeDefinition(AttributeDefinition attributeDefinition);
        AttributeDefinition UpdateAttributeDefinition(AttributeDefinition attributeDefinition);
        bool DeleteAttributeDefinition(long id);

        bool DeleteAllAttributeDefinitionts();

        AttributeSet GetAttributeSet(long id);
        List<AttributeSet> GetAllAttributeSets();
        AttributeSet AddAttributeSet(AttributeSet attributeSet);
        AttributeSet UpdateAttributeSet(AttributeSet attributeSet);
        bool DeleteAttributeSet(long id);
        bool DeleteAllAttributeSets();

        AttributeSetImpl GetAttributeSetImpl(long id);
        List<AttributeSetImpl> GetAllAttributeSetImpls();
        List<AttributeSetImpl> GetAllAttributeSetImplForAttributeSet(long attributeSetId);
        AttributeSetImpl AddAttributeSetImpl(AttributeSetImpl attributeSetImpl);
        AttributeSetImpl UpdateAttributeSetImpl(AttributeSetImpl attributeSetImpl);
        bool DeleteAttributeSetImpl(long id);
        bool DeleteAllAttributeSetImpls();

        /// <summary>
        /// Takes the attributeSetImplId first and the editionId second, and the delete method keeps
        /// that order. Both are long, so swapped arguments compile.
        /// GetAllEditionsForAttributeSetImpl reads the same link from the impl side.
        /// </summary>
        AttributeSetImplMapping AddEditionAttributeSetImplMapping(long attributeSetImplId, long editionId);
        bool DeleteEditionAttributeSetImplMapping(long attributeSetImplId, long editionId);
        List<Edition> GetAllEditionsForAttributeSetImpl(long attributeSetImplId);

        AttributeMapping GetAttributeMapping(long id);
        List<AttributeMapping> GetAllAttributeMappings();
        /// <summary>
        /// The parameter named attributeSetImpl is a long id, not an AttributeSetImpl object.
        /// </summary>
        List<AttributeMapping> GetAllAttributeMappingsForAttributeSetImpl(long attributeSetImpl);
        List<AttributeMapping> GetAllAttributeMappingsForTableColumn(long tableColumnId);
        AttributeMapping AddAttributeMapping(AttributeMapping attributeMapping);
        AttributeMapping UpdateAttributeMapping(AttributeMapping attributeMapping);
        bool DeleteAttributeMapping(long id);
        bool DeleteAllAttributeMappings();

        TableDefinition GetTableDefinition(long id);
        List<TableDefinition> GetAllTableDefinitions();
        TableDefinition AddTableDefinition(TableDefinition tableDefinition);
        TableDefinition UpdateTableDefinition(TableDefinition tableDefinition);
        bool DeleteTableDefinition(long id);
        bool DeleteAllTableDefinitions();

        TableColumn GetTableColumn(long id);
        List<TableColumn> GetAllTableColumnsForTableDefinitionId(long tableDefinitionId);
        TableColumn AddTableColumn(TableColumn tableColumn);
        TableColumn UpdateTableColumn(TableColumn tableColumn);
        /// <summary>
        /// This delete is keyed by the owning table definition id, while DeleteTableColumn is keyed
        /// by a column id; both are long.
        /// </summary>
        bool DeleteTableColumnForTableDefinitionId(long tableDefinitionId);
        bool DeleteTableColumn(long id);
        bool DeleteAllTableColumns();


        Formatter AddFormatter(Formatter formatter);
        Formatter GetFormatterById(int id);
        List<Formatter> GetFormattersForAttribute(long attributeId);
        /// <summary>
        /// Selects by three long keys, all of them required here.
        /// </summary>
        Formatter GetFormatter(long attributeId, long editionId, long attributeSetId);
        bool DeleteFormatter(int id);
        List<AttributeFormat> GetFormatterMappingForFormatter(int formatterId);
        Formatter UpdateFormatter(Formatter formatter);
        AttributeFormat GetFormatterMapping(int id);
        List<long> GetAttributeIdsWithFormatters();
        List<AttributeEntityType> GetEntityTypeForAttribute();
        /// <summary>
        /// Accepts null for editionId and attributeSetId, whereas GetFormatter and
        /// UpdateFormatterMapping need real values. The attributeFormatId that the update and
        /// delete methods take is an int.
        /// </summary>
        AttributeFormat AddFormatterMapping(int formatterId, long attributeId, long? editionId, long? attributeSetId);
        AttributeFormat UpdateFormatterMapping(int attributeFormatId,  long editionId, long attributeSetId);
        bool DeleteFormatterMapping(int attributeFormatId);
        bool DeleteAllFormatters();

        Print.Extension GetExtension(int id);
        List<Print.Extension> GetAllExtensions();
        /// <summary>
        /// Takes only a string type rather than an Extension object, unlike most Add methods here.
        /// </summary>
        Print.Extension AddExtension(string type);
        bool DeleteExtension(int id);
        bool DeleteAllExtensions();

        /// <summary>
        /// Both template reads take includeData; for the single read it comes after the id.
        /// </summary>
        ObjectTemplate GetObjectTemplate(long id, bool includeData);
        List<ObjectTemplate> GetAllObjectTemplates(bool includeData);
        ObjectTemplate AddObjectTemplate(ObjectTemplate objectTemplate);
        ObjectTemplate UpdateObjectTemplate(ObjectTemplate objectTemplate);
        bool DeleteObjectTemplate(long id);
        bool DeleteAllObjectTemplates();

        /// <summary>
        /// Uses arrays rather than lists. The setter takes every attribute set id in one long array
        /// and returns bool, while the getter returns AttributeSet objects, not ids.
        /// </summary>
        AttributeSet[] GetAttributeSetsForObjectTemplate(long id);
        bool SetAttributeSetsForObjectTemplate(long objectTemplateId, long[] attributeSetIds);

        Delimiter AddDelimiter(Delimiter delimiter);
        Delimiter GetDelimiter(long delimiterId);
        /// <summary>
        /// Overloaded by long id and by string name. An int literal binds to the long overload, and
        /// a null argument binds only to the string one, since long is not nullable.
        /// </summary>
        Delimiter GetDelimiter(string name);

        List<Delimiter> GetAllDelimiters();
        bool DeleteDelimiter(long delimiterId);

		List<FieldValueMapping> GetAllFieldValueMappings();
		FieldValueMapping GetFieldValueMapping(long fieldValueMappingId);
		/// <summary>
		/// Follows the same id-or-name overload pattern as GetDelimiter.
		/// </summary>
		FieldValueMapping GetFieldValueMapping(string fieldValueMappingName);
		FieldValueMapping AddFieldValueMapping(FieldValueMapping fieldValueMapping);
		bool DeleteFieldValueMapping(long fieldValueMappingId);
		/// <summary>
		/// Keyed by the same impl and edition pair as the edition mapping methods.
		/// </summary>
		List<FieldValueMapping> GetFieldValueMappingsForAttributeSetImplAndEdition(long attributeSetImplId, long editionId);


		List<DisplayInformation> GetAllDisplayInformations();
		DisplayInformation AddDisplayInformation(DisplayInformation displayInformation);
		/// <summary>
		/// Takes a string entity type id, the same key type that IModelService uses for entity
		/// types.
		/// </summary>
		List<DisplayInformation> GetAllDisplayInformationForEntityType(string entityTypeId);
		bool DeleteDisplayInformation(long id);


		TextVariable GetTextVariable(long id);
		List<TextVariable> GetAllTextVariables();
		TextVariable AddTextVariable(TextVariable textVariable);
		TextVariable UpdateTextVariable(TextVariable textVariable);
		bool DeleteTextVariable(long id);
		bool DeleteAllTextVariables();
		/// <summary>
		/// Takes the translation and its owning text variable id separately; translations are read
		/// back by that same long id.
		/// </summary>
		Translation UpdateTranslation(Translation translation, long textVariableId);
		List<Translation> GetTranslationsForTextVariable(long id);
	}
}
