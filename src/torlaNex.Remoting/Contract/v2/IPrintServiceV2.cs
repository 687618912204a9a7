/*
 * Declares the WCF service contract through which clients read and maintain print configuration
 * data: editions, languages, attribute definitions, sets and their implementations, attribute and
 * table mappings, formatters, extensions, object templates, delimiters, field value mappings,
 * display information, text variables and translations. Each member marked as an operation becomes
 * a remote call under the contract namespace, and most groups follow the same get, get-all, add,
 * update, delete and delete-all pattern. Every operation declares DataAccessFault and
 * SecurityFault, so a service can report those as typed faults that clients catch as
 * FaultException of that type. Arguments cross the wire as serialized copies, so anything the
 * service changes on a passed object is visible to the caller only through the returned value.
 */
using System.Collections.Generic;
using System.ServiceModel;
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Contract.v2
{
	/// <summary>
	/// The Namespace value becomes the XML namespace of this contract's messages and metadata, so
	/// changing it breaks clients generated against the current value; the URI only serves as a
	/// name and is not fetched.
	/// </summary>
	[ServiceContract(Namespace = "http://torlaNex.ServiceModel.PrintV2")]
	public interface IPrintServiceV2
	{
		#region Editions

		/// <summary>
		/// List results are serialized as plain collections, so a generated client proxy may expose
		/// them as arrays or lists depending on how it was generated, not on this declaration.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<Edition> GetAllEditions();
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Edition GetEdition(long id);
		/// <summary>
		/// Add and update operations return an Edition, which is how the caller sees any values the
		/// service sets, because the passed instance is a serialized copy.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Edition AddEdition(Edition edition);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Edition UpdateEdition(Edition edition);
		/// <summary>
		/// Besides the two declared faults, the bool is the only result a caller gets from a
		/// delete.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteEdition(long id);
		/// <summary>
		/// Takes no id or filter, so the call applies to editions as a whole rather than to a
		/// chosen subset.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllEditions();

		#endregion Editions

		#region Languages

		/// <summary>
		/// Languages are exposed read-only here: the contract offers only lookup by id and the full
		/// list.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<Language> GetAllLanguages();
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Language GetLanguage(long id);

		#endregion Languages

		#region AttributeDefinitions

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeDefinition GetAttributeDefinition(long id);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<AttributeDefinition> GetAllAttributeDefinitions();
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeDefinition AddAttributeDefinition(AttributeDefinition attributeDefinition);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeDefinition UpdateAttributeDefinition(AttributeDefinition attributeDefinition);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAttributeDefinition(long id);
		/// <summary>
		/// The wire name of an operation is its method name, so renaming this method changes the
		/// SOAP action and breaks existing clients even though the signature stays the same.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllAttributeDefinitionts();

		#endregion AttributeDefinitions

		#region AttributeSets

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeSet GetAttributeSet(long id);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<AttributeSet> GetAllAttributeSets();
		/// <summary>
		/// This is the only operation in the contract that also lists ArgumentFault, so it is the
		/// only one whose callers can receive that fault as a typed FaultException.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		[FaultContract(typeof(ArgumentFault))]
		AttributeSet AddAttributeSet(AttributeSet attributeSet);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeSet UpdateAttributeSet(AttributeSet attributeSet);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAttributeSet(long id);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllAttributeSets();

		#endregion AttributeSets

		#region AttributeSetImpl

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeSetImpl GetAttributeSetImpl(long id);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<AttributeSetImpl> GetAllAttributeSetImpls();

		/// <summary>
		/// Returns the implementations for one attribute set, selected by that set's id rather than
		/// by an implementation id.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<AttributeSetImpl> GetAllAttributeSetImplForAttributeSet(long attributeSetId);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeSetImpl AddAttributeSetImpl(AttributeSetImpl attributeSetImpl);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeSetImpl UpdateAttributeSetImpl(AttributeSetImpl attributeSetImpl);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAttributeSetImpl(long id);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllAttributeSetImpls();

		/// <summary>
		/// An edition mapping is keyed by the pair of implementation id and edition id; the delete
		/// below takes the same pair, and the edition query after it reads the mappings back for
		/// one implementation.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeSetImplMapping AddEditionAttributeSetImplMapping(long attributeSetImplId, long editionId);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteEditionAttributeSetImplMapping(long attributeSetImplId, long editionId);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<Edition> GetAllEditionsForAttributeSetImpl(long attributeSetImplId);

		#endregion AttributeSetImpl

		#region AttributeMappings

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeMapping GetAttributeMapping(long id);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<AttributeMapping> GetAllAttributeMappings();
		/// <summary>
		/// Although the parameter is named attributeSetImpl, it carries the long id of an
		/// implementation, not the object.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<AttributeMapping> GetAllAttributeMappingsForAttributeSetImpl(long attributeSetImpl);
		/// <summary>
		/// Lists mappings from the table column side, so a column's mappings can be found without
		/// first knowing its attribute set implementation.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<AttributeMapping> GetAllAttributeMappingsForTableColumn(long tableColumnId);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeMapping AddAttributeMapping(AttributeMapping attributeMapping);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeMapping UpdateAttributeMapping(AttributeMapping attributeMapping);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAttributeMapping(long id);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllAttributeMappings();

		#endregion AttributeMappings

		#region TableDefinitions

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		TableDefinition GetTableDefinition(long id);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<TableDefinition> GetAllTableDefinitions();
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		TableDefinition AddTableDefinition(TableDefinition tableDefinition);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		TableDefinition UpdateTableDefinition(TableDefinition tableDefinition);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteTableDefinition(long id);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllTableDefinitions();

		#endregion TableDefinitons

		#region TableColumns

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		TableColumn GetTableColumn(long id);
		/// <summary>
		/// Columns are listed per table definition; there is no unfiltered get-all for columns in
		/// this contract.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<TableColumn> GetAllTableColumnsForTableDefinitionId(long tableDefinitionId);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		TableColumn AddTableColumn(TableColumn tableColumn);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		TableColumn UpdateTableColumn(TableColumn tableColumn);
		/// <summary>
		/// Deletes by the owning table definition id, not by column id; DeleteTableColumn below is
		/// the per-column form.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteTableColumnForTableDefinitionId(long tableDefinitionId);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteTableColumn(long id);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllTableColumns();

		#endregion TableColumns

		#region Formatters

		/// <summary>
		/// Formatter and formatter-mapping ids are int, while most other entities in this contract
		/// use long ids.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Formatter AddFormatter(Formatter formatter);
		/// <summary>
		/// Kept as a distinct name rather than an overload of GetFormatter, whose three parameters
		/// are all long and identify a formatter by attribute, edition and attribute set instead of
		/// by its own id.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Formatter GetFormatterById(int id);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<Formatter> GetFormattersForAttribute(long attributeId);
		/// <summary>
		/// Looks up the formatter that applies to one combination of attribute, edition and
		/// attribute set, all three given as long ids.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Formatter GetFormatter(long attributeId, long editionId, long attributeSetId);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteFormatter(int id);
		/// <summary>
		/// Returns the AttributeFormat entries that link the given formatter to attributes,
		/// selected by the formatter's int id.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<AttributeFormat> GetFormatterMappingForFormatter(int formatterId);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Formatter UpdateFormatter(Formatter formatter);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeFormat GetFormatterMapping(int id);
		/// <summary>
		/// Returns only attribute ids, not formatter objects, so a client can tell which attributes
		/// have formatters without loading the formatters themselves.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<long> GetAttributeIdsWithFormatters();
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<AttributeEntityType> GetEntityTypeForAttribute();
		/// <summary>
		/// Edition and attribute set are nullable here, so a mapping can be created with either or
		/// both left empty.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeFormat AddFormatterMapping(int formatterId, long attributeId, long? editionId, long? attributeSetId);
		/// <summary>
		/// Unlike the add, this update takes non-nullable edition and attribute set ids, so both
		/// must be given as values when updating a mapping.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeFormat UpdateFormatterMapping(int attributeFormatId, long editionId, long attributeSetId);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteFormatterMapping(int attributeFormatId);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllFormatters();

		#endregion Formatters

		#region Extensions

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Print.Extension GetExtension(int id);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<Print.Extension> GetAllExtensions();

		/// <summary>
		/// Creates an extension from a type string alone, unlike the other add operations which
		/// take a full object; the created Extension comes back as the result.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Print.Extension AddExtension(string type);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteExtension(int id);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllExtensions();

		#endregion Extensions

		#region ObjectTemplates

		/// <summary>
		/// The includeData flag is sent per call, letting the caller choose for each request
		/// whether template data is requested with the template.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		ObjectTemplate GetObjectTemplate(long id, bool includeData);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<ObjectTemplate> GetAllObjectTemplates(bool includeData);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		ObjectTemplate AddObjectTemplate(ObjectTemplate objectTemplate);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		ObjectTemplate UpdateObjectTemplate(ObjectTemplate objectTemplate);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteObjectTemplate(long id);
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllObjectTemplates();
		/// <summary>
		/// Returns an array rather than a List; on the wire both are the same collection form, so
		/// only the generated client type can differ.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeSet[] GetAttributeSetsForObjectTemplate(long id);
		/// <summary>
		/// Takes the template id and an array of attribute set ids, so the sets are linked by id
		/// and no AttributeSet objects need to be sent.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool SetAttributeSetsForObjectTemplate(long objectTemplateId, long[] attributeSetIds);

		#endregion ObjectTemplates

		#region Delimiters

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Delimiter AddDelimiter(Delimiter delimiter);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Delimiter GetDelimiter(long delimiterId);

		/// <summary>
		/// WCF requires unique operation names within a contract, so this overload is published as
		/// GetDelimiterByName; without the Name setting, loading the contract would fail on the
		/// duplicate name GetDelimiter.
		/// </summary>
		[OperationContract(Name = "GetDelimiterByName")]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Delimiter GetDelimiter(string name);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<Delimiter> GetAllDelimiters();

		/// <summary>
		/// Delimiters are added, read and deleted through this contract; there is no update
		/// operation for them here.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteDelimiter(long delimiterId);

		#endregion

		#region FieldValueMapping

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<FieldValueMapping> GetAllFieldValueMappings();

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		FieldValueMapping GetFieldValueMapping(long fieldValueMappingId);

		/// <summary>
		/// Published under its own operation name for the same reason as GetDelimiterByName, since
		/// overloads cannot share a wire name.
		/// </summary>
		[OperationContract(Name = "GetFieldValueMappingByName")]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		FieldValueMapping GetFieldValueMapping(string fieldValueMappingName);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		FieldValueMapping AddFieldValueMapping(FieldValueMapping fieldValueMapping);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteFieldValueMapping(long fieldValueMappingId);

		/// <summary>
		/// Filters mappings by both an attribute set implementation id and an edition id, matching
		/// the pair used for edition mappings above.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<FieldValueMapping> GetFieldValueMappingsForAttributeSetImplAndEdition(long attributeSetImplId, long editionId);

		#endregion

		#region DisplayInformation

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DisplayInformation> GetAllDisplayInformations();

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		DisplayInformation AddDisplayInformation(DisplayInformation displayInformation);

		/// <summary>
		/// The entity type id is passed as a string, unlike the long ids used elsewhere in this
		/// contract.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DisplayInformation> GetAllDisplayInformationForEntityType(string entityTypeId);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteDisplayInformation(long id);

		#endregion

		#region TextVariables

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		TextVariable GetTextVariable(long id);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<TextVariable> GetAllTextVariables();

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		TextVariable AddTextVariable(TextVariable textVariable);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		TextVariable UpdateTextVariable(TextVariable textVariable);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteTextVariable(long id);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllTextVariables();

		/// <summary>
		/// The owning text variable id is passed separately from the translation, so the same
		/// Translation object can be sent together with the text variable it belongs to.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Translation UpdateTranslation(Translation translation, long textVariableId);

		/// <summary>
		/// The id here is the text variable's id, and the result lists that variable's
		/// translations.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<Translation> GetTranslationsForTextVariable(long id);

		#endregion

	}
}
