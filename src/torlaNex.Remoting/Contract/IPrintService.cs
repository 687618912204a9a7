/*
 * Declares the WCF service contract through which clients read, create, change and delete print
 * configuration records such as editions, attribute sets, table definitions, formatters, object
 * templates and text variables. The interface holds no state or logic; the implementing service
 * and the client proxies built from it both follow it. Any change to a signature, an operation
 * name or the contract namespace therefore changes the wire contract. Every operation declares
 * DataAccessFault and SecurityFault as typed faults, and AddAttributeSet also declares
 * ArgumentFault.
 */
namespace torlaNex.Remoting.Contract
{
	using System.Collections.Generic;
	using System.ServiceModel;
	using torlaNex.Remoting.Faults;
	using torlaNex.Remoting.Print;

	/// <summary>
	/// The Namespace value becomes the XML namespace of the contract's messages and metadata.
	/// Clients generated against it must use the same value, so changing it breaks existing clients
	/// even though the C# still compiles.
	/// </summary>
	[ServiceContract(Namespace = "http://torlaNex.ServiceModel.Print")]
	public interface IPrintService
	{
		/// <summary>
		/// Declaring a FaultContract lets a FaultException of that fault type thrown by the service
		/// reach the client as a typed fault it can catch by type. A new operation that may raise
		/// these faults needs the same two attributes, or the client gets an untyped fault instead.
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
		/// Add and Update take and return the whole Edition, so the object is serialized in both
		/// directions. A field added to Edition therefore travels both to and from the service.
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
		/// Only the id is sent, not the Edition. The bool result is passed back as the service sets
		/// it.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteEdition(long id);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllEditions();

		/// <summary>
		/// Languages are exposed only for reading, since this contract has no add, update or delete
		/// operation for them.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<Language> GetAllLanguages();
		
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Language GetLanguage(long id);
		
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

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllAttributeDefinitionts();

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeSet GetAttributeSet(long id);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<AttributeSet> GetAllAttributeSets();

		/// <summary>
		/// This is the only operation that also declares ArgumentFault. A client calling it must be
		/// ready to catch FaultException of ArgumentFault as well as the two faults shared by every
		/// operation.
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

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeSetImpl GetAttributeSetImpl(long id);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<AttributeSetImpl> GetAllAttributeSetImpls();

		/// <summary>
		/// This returns the implementations belonging to one attribute set, filtered by the
		/// parent's id rather than by the implementation's own id.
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
		/// The mapping is addressed by the pair of ids, attributeSetImplId first and editionId
		/// second, rather than by an id of its own. Both parameters are long, so swapping the
		/// arguments still compiles but names a different pair.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeSetImplMapping AddEditionAttributeSetImplMapping(long attributeSetImplId, long editionId);

		/// <summary>
		/// Delete takes the same pair in the same order as AddEditionAttributeSetImplMapping, so no
		/// mapping id is needed to remove a link.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteEditionAttributeSetImplMapping(long attributeSetImplId, long editionId);
		
		/// <summary>
		/// This is the reverse lookup of the mapping: given an implementation id, it returns the
		/// editions linked to it.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<Edition> GetAllEditionsForAttributeSetImpl(long attributeSetImplId);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeMapping GetAttributeMapping(long id);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<AttributeMapping> GetAllAttributeMappings();

		/// <summary>
		/// Despite its name, the attributeSetImpl parameter is a long id, not an AttributeSetImpl
		/// object.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<AttributeMapping> GetAllAttributeMappingsForAttributeSetImpl(long attributeSetImpl);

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
		
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		TableColumn GetTableColumn(long id);
		
		/// <summary>
		/// Columns are listed only per table definition; unlike most other entities, there is no
		/// operation that fetches every column in one call.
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
		/// This removes the columns by their parent table definition id, while DeleteTableColumn
		/// removes one column by its own id. Both take a single long, so calling the wrong one
		/// compiles without error.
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
		
		/// <summary>
		/// Formatter ids and AttributeFormat ids are int, while every other entity in this contract
		/// uses long ids. A caller passing a long must narrow it.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Formatter AddFormatter(Formatter formatter);

		/// <summary>
		/// The ById suffix keeps this name distinct from GetFormatter, so no OperationContract Name
		/// is needed to tell the two apart.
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
		/// This looks a formatter up by three long ids in the order attributeId, editionId,
		/// attributeSetId. Callers must keep that order, since all three have the same type.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Formatter GetFormatter(long attributeId, long editionId, long attributeSetId);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteFormatter(int id);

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

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<long> GetAttributeIdsWithFormatters();

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<AttributeEntityType> GetEntityTypeForAttribute();

		/// <summary>
		/// Here editionId and attributeSetId are nullable, so a mapping can be added with either of
		/// them left null. UpdateFormatterMapping takes both as non-nullable longs, so an update
		/// cannot pass null for them.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeFormat AddFormatterMapping(int formatterId, long attributeId, long? editionId, long? attributeSetId);

		/// <summary>
		/// The mapping is identified by its int attributeFormatId. Only the edition and attribute
		/// set ids are passed, so the formatter and the attribute cannot be changed through this
		/// call.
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
		
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Extension GetExtension(int id);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<Extension> GetAllExtensions();

		/// <summary>
		/// The caller sends only a type string rather than an Extension object, and gets back the
		/// Extension the service produced.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Extension AddExtension(string type);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteExtension(int id);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteAllExtensions();
		
		/// <summary>
		/// The includeData flag is sent with each call, so a client chooses per request, for one
		/// template or for the whole list, whether data is to be included.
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
		/// This returns an array, and SetAttributeSetsForObjectTemplate takes an array of ids,
		/// whereas most other collection operations in this contract use List.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		AttributeSet[] GetAttributeSetsForObjectTemplate(long id);

		/// <summary>
		/// The full set of attribute set ids for the template is sent in a single call as one
		/// array.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool SetAttributeSetsForObjectTemplate(long objectTemplateId, long[] attributeSetIds);
		
		#region Delimiter methods

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Delimiter AddDelimiter(Delimiter delimiter);
		
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Delimiter GetDelimiter(long delimiterId);

		/// <summary>
		/// WCF requires operation names to be unique within a contract, and C# overloads share one
		/// method name. Without this explicit Name, the two GetDelimiter methods would clash and
		/// the contract would fail to load. Clients see this overload as GetDelimiterByName.
		/// </summary>
		[OperationContract(Name = "GetDelimiterByName")]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Delimiter GetDelimiter(string name);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<Delimiter> GetAllDelimiters();

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		bool DeleteDelimiter(long delimiterId);

		#endregion
		#region fieldValueMapping methods

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<FieldValueMapping> GetAllFieldValueMappings();

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		FieldValueMapping GetFieldValueMapping(long fieldValueMappingId);

		/// <summary>
		/// The explicit Name is needed for the same reason as on the overloaded GetDelimiter.
		/// Without it, the two GetFieldValueMapping overloads would produce a duplicate operation
		/// name.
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
		/// This filters by both an attribute set implementation id and an edition id, given in that
		/// order; both are long, so the order must be kept.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<FieldValueMapping> GetFieldValueMappingsForAttributeSetImplAndEdition(long attributeSetImplId, long editionId);

		#endregion
		#region DisplayInformation methods

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<DisplayInformation> GetAllDisplayInformations();

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		DisplayInformation AddDisplayInformation(DisplayInformation displayInformation);

		/// <summary>
		/// Unlike the other ids in this contract, entityTypeId is passed as a string.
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

		#region Text Variable methods

		/// <summary>
		/// Text variables follow the same get, add, update, delete and delete-all pattern used for
		/// editions, with long ids.
		/// </summary>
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

		#endregion

		#region Translation methods

		/// <summary>
		/// The owning text variable is named by a separate textVariableId argument rather than
		/// being taken from the translation object.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		Translation UpdateTranslation(Translation translation, long textVariableId);

		/// <summary>
		/// The id parameter is the text variable's id, and the result lists the translations
		/// belonging to that variable.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(SecurityFault))]
		List<Translation> GetTranslationsForTextVariable(long id);
		#endregion
	}
}
