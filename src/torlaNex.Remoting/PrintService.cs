/*
 * Exposes a print-configuration service over WCF: the internal constructor builds a proxy from a
 * binding and endpoint address, and each public member forwards one call to that proxy. The calls
 * cover editions, languages, attribute sets, object templates, attribute definitions, text
 * variables and translations, attribute set impls, attribute mappings, tables and columns,
 * extensions, formatters, delimiters, field value mappings and display information. Apart from the
 * two table-column writes, every public method hands its arguments unchanged to a single Proxy
 * call and returns its result. Nothing is cached, checked or caught here, so exceptions from the
 * proxy reach the caller.
 */
namespace torlaNex.Remoting
{
    /// <summary>
    /// Implements IPrintService by delegation only and holds no state besides Proxy, so two
    /// instances differ only in the proxy each one talks to.
    /// </summary>
    public class PrintService : IPrintService
    {
        /// <summary>
        /// Every method reads this property at call time. If code in the same assembly replaces it,
        /// the next call goes to the new proxy, and nothing here disposes of the old one.
        /// </summary>
        internal Proxy.PrintServiceProxy Proxy { get; set; }

        /// <summary>
        /// Being internal, this constructor can only be called from inside the assembly, which
        /// decides the binding and address. The proxy is built once here, and all later calls share
        /// it.
        /// </summary>
        internal PrintService(System.ServiceModel.Channels.Binding binding, 
            System.ServiceModel.EndpointAddress remoteAddress)
        {
            this.Proxy = new Proxy.PrintServiceProxy(binding, remoteAddress);
        }

        /// <summary>
        /// Returns the proxy's list as is; this class neither copies nor sorts it.
        /// </summary>
        public System.Collections.Generic.List<Print.Edition> GetAllEditions()
        {
            return Proxy.GetAllEditions();
        }

        public Print.Edition GetEdition(long id)
        {
            return Proxy.GetEdition(id);
        }

        public Print.Edition AddEdition(Print.Edition edition)
        {
            return Proxy.AddEdition(edition);
        }

        public Print.Edition UpdateEdition(Print.Edition edition)
        {
            return Proxy.UpdateEdition(edition);
        }
        
        /// <summary>
        /// The bool comes straight from the proxy, so its meaning (for example, whether an unknown
        /// id gives false) is set by the service, not here.
        /// </summary>
        public bool DeleteEdition(long id)
        {
            return Proxy.DeleteEdition(id);
        }

        /// <summary>
        /// Takes no filter, so the scope of the delete is whatever the service applies to all
        /// editions.
        /// </summary>
        public bool DeleteAllEditions()
        {
            return Proxy.DeleteAllEditions();
        }

        /// <summary>
        /// Languages are only read through this class; it has no add, update or delete method for
        /// them.
        /// </summary>
        public System.Collections.Generic.List<Print.Language> GetAllLanguages()
        {
            return Proxy.GetAllLanguages();
        }

        public Print.Language GetLanguage(long id)
        {
            return Proxy.GetLanguage(id);
        }

        public System.Collections.Generic.List<Print.AttributeSet> GetAllAttributeSets()
        {
            return Proxy.GetAllAttributeSets();
        }

        public Print.AttributeSet GetAttributeSet(long id)
        {
            return Proxy.GetAttributeSet(id);
        }

        public Print.AttributeSet AddAttributeSet(Print.AttributeSet attributeSet)
        {
            return Proxy.AddAttributeSet(attributeSet);
        }

        public Print.AttributeSet UpdateAttributeSet(Print.AttributeSet attributeSet)
        {
            return Proxy.UpdateAttributeSet(attributeSet);
        }

        public bool DeleteAttributeSet(long id)
        {
            return Proxy.DeleteAttributeSet(id);
        }

        public bool DeleteAllAttributeSets()
        {
            return Proxy.DeleteAllAttributeSets();
        }

        /// <summary>
        /// includeData is passed through untouched. What it leaves out when false is decided by the
        /// service, and the same flag applies to GetAllObjectTemplates.
        /// </summary>
        public Print.ObjectTemplate GetObjectTemplate(long id, bool includeData)
        {
            return Proxy.GetObjectTemplate(id, includeData);
        }

        public System.Collections.Generic.List<Print.ObjectTemplate> GetAllObjectTemplates(bool includeData)
        {
            return Proxy.GetAllObjectTemplates(includeData);
        }

        public Print.ObjectTemplate AddObjectTemplate(Print.ObjectTemplate objectTemplate)
        {
            return Proxy.AddObjectTemplate(objectTemplate);
        }

        public Print.ObjectTemplate UpdateObjectTemplate(Print.ObjectTemplate objectTemplate)
        {
            return Proxy.UpdateObjectTemplate(objectTemplate);
        }
        
        public bool DeleteObjectTemplate(long id)
        {
            return Proxy.DeleteObjectTemplate(id);
        }

        public bool DeleteAllObjectTemplates()
        {
            return Proxy.DeleteAllObjectTemplates();
        }

        /// <summary>
        /// Returns an array, not a List like the other getters, because it hands back the proxy's
        /// return value directly.
        /// </summary>
        public Print.AttributeSet[] GetAttributeSetsForObjectTemplate(long id)
        {
            return Proxy.GetAttributeSetsForObjectTemplate(id);
        }

        /// <summary>
        /// The id array goes to the proxy as given, so a null or empty array is the service's to
        /// handle. No duplicates are removed here.
        /// </summary>
        public bool SetAttributeSetsForObjectTemplate(long objectTemplateId, long[] attributeSetIds)
        {
            return Proxy.SetAttributeSetsForObjectTemplate(objectTemplateId, attributeSetIds);
        }

        public Print.AttributeDefinition GetAttributeDefinition(long id)
        {
            return Proxy.GetAttributeDefinition(id);
        }

        public System.Collections.Generic.List<Print.AttributeDefinition> GetAllAttributeDefinitions()
        {
            return Proxy.GetAllAttributeDefinitions();
        }

        public Print.AttributeDefinition AddAttributeDefinition(Print.AttributeDefinition attributeDefinition)
        {
            return Proxy.AddAttributeDefinition(attributeDefinition);
        }
        
        public Print.AttributeDefinition UpdateAttributeDefinition(Print.AttributeDefinition attributeDefinition)
        {
            return Proxy.UpdateAttributeDefinition(attributeDefinition);
        }
        
        public bool DeleteAttributeDefinition(long id)
        {
            return Proxy.DeleteAttributeDefinition(id);
        }

        /// <summary>
        /// Forwards to the proxy member of the same spelling. Renaming either side alone would
        /// break the call.
        /// </summary>
        public bool DeleteAllAttributeDefinitionts()
        {
            return Proxy.DeleteAllAttributeDefinitionts();
        }

        public Print.TextVariable GetTextVariable(long id)
        {
            return Proxy.GetTextVariable(id);
        }

        public System.Collections.Generic.List<Print.TextVariable> GetAllTextVariables()
        {
            return Proxy.GetAllTextVariables();
        }

        public Print.TextVariable AddTextVariable(Print.TextVariable textVariable)
        {
            return Proxy.AddTextVariable(textVariable);
        }

        public Print.TextVariable UpdateTextVariable(Print.TextVariable textVariable)
        {
            return Proxy.UpdateTextVariable(textVariable);
        }

        public bool DeleteTextVariable(long id)
        {
            return Proxy.DeleteTextVariable(id);
        }

        public bool DeleteAllTextVariables()
        {
            return Proxy.DeleteAllTextVariables();
        }

        /// <summary>
        /// The owning text variable is named by a separate id rather than being read from the
        /// translation object.
        /// </summary>
        public Print.Translation UpdateTranslation(Print.Translation translation, long textVariableId)
        {
            return Proxy.UpdateTranslation(translation, textVariableId);
        }

        public Print.AttributeSetImpl GetAttributeSetImpl(long id)
        {
            return Proxy.GetAttributeSetImpl(id);
        }

        public System.Collections.Generic.List<Print.AttributeSetImpl> GetAllAttributeSetImpls()
        {
            return Proxy.GetAllAttributeSetImpls();
        }

        /// <summary>
        /// A filtered query: only the attributeSetId travels, and the filtering happens on the
        /// service side.
        /// </summary>
        public System.Collections.Generic.List<Print.AttributeSetImpl> GetAllAttributeSetImplForAttributeSet(long attributeSetId)
        {
            return Proxy.GetAllAttributeSetImplForAttributeSet(attributeSetId);
        }

        public Print.AttributeSetImpl AddAttributeSetImpl(Print.AttributeSetImpl attributeSetImpl)
        {
            return Proxy.AddAttributeSetImpl(attributeSetImpl);
        }

        public Print.AttributeSetImpl UpdateAttributeSetImpl(Print.AttributeSetImpl attributeSetImpl)
        {
            return Proxy.UpdateAttributeSetImpl(attributeSetImpl);
        }

        public bool DeleteAttributeSetImpl(long id)
        {
            return Proxy.DeleteAttributeSetImpl(id);
        }

        public bool DeleteAllAttributeSetImpls()
        {
            return Proxy.DeleteAllAttributeSetImpls();
        }

        public Print.AttributeMapping GetAttributeMapping(long id)
        {
            return Proxy.GetAttributeMapping(id);
        }

        public System.Collections.Generic.List<Print.AttributeMapping> GetAllAttributeMappings()
        {
            return Proxy.GetAllAttributeMappings();
        }

        /// <summary>
        /// The parameter is an attribute set impl id, sent as the only filter value.
        /// </summary>
        public System.Collections.Generic.List<Print.AttributeMapping> GetAllAttributeMappingsForAttributeSetImpl(long attributeSetImpl)
        {
            return Proxy.GetAllAttributeMappingsForAttributeSetImpl(attributeSetImpl);
        }

        public System.Collections.Generic.List<Print.AttributeMapping> GetAllAttributeMappingsForTableColumn(long tableColumnId)
        {
            return Proxy.GetAllAttributeMappingsForTableColumn(tableColumnId);
        }

        public Print.AttributeMapping AddAttributeMapping(Print.AttributeMapping attributeMapping)
        {
            return Proxy.AddAttributeMapping(attributeMapping);
        }

        public Print.AttributeMapping UpdateAttributeMapping(Print.AttributeMapping attributeMapping)
        {
            return Proxy.UpdateAttributeMapping(attributeMapping);
        }

        public bool DeleteAttributeMapping(long id)
        {
            return Proxy.DeleteAttributeMapping(id);
        }

        public bool DeleteAllAttributeMappings()
        {
            return Proxy.DeleteAllAttributeMappings();
        }

        /// <summary>
        /// The link is identified by the pair of ids alone. The delete below must be given the same
        /// pair to remove it.
        /// </summary>
        public Print.AttributeSetImplMapping AddEditionAttributeSetImplMapping(long attributeSetImplId, long editionId)
        {
            return Proxy.AddEditionAttributeSetImplMapping(attributeSetImplId, editionId);
        }

        public bool DeleteEditionAttributeSetImplMapping(long attributeSetImplId, long editionId)
        {
            return Proxy.DeleteEditionAttributeSetImplMapping(attributeSetImplId, editionId);
        }

        /// <summary>
        /// Reverse lookup of the link above: it lists editions for one attribute set impl id.
        /// </summary>
        public System.Collections.Generic.List<Print.Edition> GetAllEditionsForAttributeSetImpl(long attributeSetImplId)
        {
            return Proxy.GetAllEditionsForAttributeSetImpl(attributeSetImplId);
        }

        public Print.TableDefinition GetTableDefinition(long id)
        {
            return Proxy.GetTableDefinition(id);
        }

        public System.Collections.Generic.List<Print.TableDefinition> GetAllTableDefinitions()
        {
            return Proxy.GetAllTableDefinitions();
        }

        public Print.TableDefinition AddTableDefinition(Print.TableDefinition tableDefinition)
        {
            return Proxy.AddTableDefinition(tableDefinition);
        }

        public Print.TableDefinition UpdateTableDefinition(Print.TableDefinition tableDefinition)
        {
            return Proxy.UpdateTableDefinition(tableDefinition);
        }

        public bool DeleteTableDefinition(long id)
        {
            return Proxy.DeleteTableDefinition(id);
        }

        public bool DeleteAllTableDefinitions()
        {
            return Proxy.DeleteAllTableDefinitions();
        }

        public Print.TableColumn GetTableColumn(long id)
        {
            return Proxy.GetTableColumn(id);
        }
        /// <summary>
        /// Columns are fetched by their table definition's id, not through the definition object.
        /// </summary>
        public System.Collections.Generic.List<Print.TableColumn> GetAllTableColumnsForTableDefinitionId(long tableDefinitionId)
        {
            return Proxy.GetAllTableColumnsForTableDefinitionId(tableDefinitionId);
        }

        /// <summary>
        /// The column is sent as a reduced copy made by CreateTableColumnCopy, not as the caller's
        /// object. The caller's instance is never changed, and the result is the proxy's returned
        /// column. A null tableColumn or null tableDefinition throws NullReferenceException inside
        /// the copy, before any remote call is made.
        /// </summary>
        public Print.TableColumn AddTableColumn(Print.TableColumn tableColumn)
        {
            var tableColumnCopy = CreateTableColumnCopy(tableColumn);
            return Proxy.AddTableColumn(tableColumnCopy);
        }

        /// <summary>
        /// Uses the same reduced copy as AddTableColumn, so an update can change only the fields
        /// the copy carries. For the parent table, that means just its id and removeEmptyRows.
        /// </summary>
        public Print.TableColumn UpdateTableColumn(Print.TableColumn tableColumn)
        {
            var tableColumnCopy = CreateTableColumnCopy(tableColumn);
            return Proxy.UpdateTableColumn(tableColumnCopy);
        }

        /// <summary>
        /// Deletes columns by their owning table definition id, unlike DeleteTableColumn below,
        /// which takes one column's own id.
        /// </summary>
        public bool DeleteTableColumnForTableDefinitionId(long tableDefinitionId)
        {
            return Proxy.DeleteTableColumnForTableDefinitionId(tableDefinitionId);
        }

        public bool DeleteTableColumn(long id)
        {
            return Proxy.DeleteTableColumn(id);
        }

        public bool DeleteAllTableColumns()
        {
            return Proxy.DeleteAllTableColumns();
        }

        /// <summary>
        /// Extensions use int ids, while most other entities here use long.
        /// </summary>
        public bool DeleteExtension(int id)
        {
            return Proxy.DeleteExtension(id);
        }

        public bool DeleteAllExtensions()
        {
            return Proxy.DeleteAllExtensions();
        }

        public Print.Formatter AddFormatter(Print.Formatter formatter)
        {
            return Proxy.AddFormatter(formatter);
        }

        /// <summary>
        /// Calls Proxy.GetFormatterById, so it gives the same result as GetFormatterById below. A
        /// one-argument call with an int picks this overload, and a three-argument call picks the
        /// lookup by attribute, edition and attribute set.
        /// </summary>
        public Print.Formatter GetFormatter(int id)
        {
            return Proxy.GetFormatterById(id);
        }

        public System.Collections.Generic.List<Print.Formatter> GetFormattersForAttribute(long attributeId)
        {
            return Proxy.GetFormattersForAttribute(attributeId);
        }

        /// <summary>
        /// Finds a formatter by three ids, all sent unchanged. Which formatter applies when several
        /// match is decided by the service.
        /// </summary>
        public Print.Formatter GetFormatter(long attributeId, long editionId, long attributeSetId)
        {
            return Proxy.GetFormatter(attributeId, editionId, attributeSetId);
        }

        public bool DeleteFormatter(int id)
        {
            return Proxy.DeleteFormatter(id);
        }

        /// <summary>
        /// Here a formatter's mappings come back as AttributeFormat objects, which is the type the
        /// mapping methods below also use.
        /// </summary>
        public System.Collections.Generic.List<Print.AttributeFormat> GetFormatterMappingForFormatter(int formatterId)
        {
            return Proxy.GetFormatterMappingForFormatter(formatterId);
        }

        public Print.Formatter UpdateFormatter(Print.Formatter formatter)
        {
            return Proxy.UpdateFormatter(formatter);
        }

        public Print.AttributeFormat GetFormatterMapping(int id)
        {
            return Proxy.GetFormatterMapping(id);
        }

        /// <summary>
        /// editionId and attributeSetId may be null and are forwarded as nullable values, so
        /// leaving one out is the service's to interpret.
        /// </summary>
        public Print.AttributeFormat AddFormatterMapping(int formatterId, long attributeId, long? editionId, long? attributeSetId)
        {
            return Proxy.AddFormatterMapping(formatterId, attributeId, editionId, attributeSetId);
        }

        /// <summary>
        /// Unlike AddFormatterMapping, both edition and attribute set ids must be given here, since
        /// the parameters are not nullable.
        /// </summary>
        public Print.AttributeFormat UpdateFormatterMapping(int attributeFormatId, long editionId, long attributeSetId)
        {
            return Proxy.UpdateFormatterMapping(attributeFormatId, editionId, attributeSetId);
        }

        public bool DeleteFormatterMapping(int attributeFormatId)
        {
            return Proxy.DeleteFormatterMapping(attributeFormatId);
        }

        public System.Collections.Generic.List<long> GetAttributeIdsWithFormatters()
        {
            return Proxy.GetAttributeIdsWithFormatters();
        }

        public System.Collections.Generic.List<Print.AttributeEntityType> GetEntityTypeForAttribute()
        {
            return Proxy.GetEntityTypeForAttribute();
        }

        public bool DeleteAllFormatters()
        {
            return Proxy.DeleteAllFormatters();
        }

        public Print.Delimiter AddDelimiter(Print.Delimiter delimiter)
        {
            return Proxy.AddDelimiter(delimiter);
        }

        /// <summary>
        /// Overloaded by id and by name. An integer literal argument converts to long and selects
        /// the id lookup.
        /// </summary>
        public Print.Delimiter GetDelimiter(long delimiterId)
        {
            return Proxy.GetDelimiter(delimiterId);
        }

        /// <summary>
        /// The name is sent as given. Matching rules such as case and a null name are left to the
        /// service.
        /// </summary>
        public Print.Delimiter GetDelimiter(string name)
        {
            return Proxy.GetDelimiter(name);
        }

        public System.Collections.Generic.List<Print.Delimiter> GetAllDelimiters()
        {
            return Proxy.GetAllDelimiters();
        }

        public bool DeleteDelimiter(long delimiterId)
        {
            return Proxy.DeleteDelimiter(delimiterId);
        }

        public System.Collections.Generic.List<Print.FieldValueMapping> GetAllFieldValueMappings()
        {
            return Proxy.GetAllFieldValueMappings();
        }

        /// <summary>
        /// Same two-way overload as GetDelimiter: a long looks up by id and a string looks up by
        /// name.
        /// </summary>
        public Print.FieldValueMapping GetFieldValueMapping(long fieldValueMappingId)
        {
            return Proxy.GetFieldValueMapping(fieldValueMappingId);
        }

        public Print.FieldValueMapping GetFieldValueMapping(string fieldValueMappingName)
        {
            return Proxy.GetFieldValueMapping(fieldValueMappingName);
        }

        public Print.FieldValueMapping AddFieldValueMapping(Print.FieldValueMapping fieldValueMapping)
        {
            return Proxy.AddFieldValueMapping(fieldValueMapping);
        }

        public bool DeleteFieldValueMapping(long fieldValueMappingId)
        {
            return Proxy.DeleteFieldValueMapping(fieldValueMappingId);
        }

        /// <summary>
        /// Both ids are sent together, so the result depends on the pair rather than on either id
        /// alone.
        /// </summary>
        public System.Collections.Generic.List<Print.FieldValueMapping> GetFieldValueMappingsForAttributeSetImplAndEdition(long attributeSetImplId, long editionId)
        {
            return Proxy.GetFieldValueMappingsForAttributeSetImplAndEdition(attributeSetImplId, editionId);
        }

        public System.Collections.Generic.List<Print.DisplayInformation> GetAllDisplayInformations()
        {
            return Proxy.GetAllDisplayInformations();
        }

        public Print.DisplayInformation AddDisplayInformation(Print.DisplayInformation displayInformation)
        {
            return Proxy.AddDisplayInformation(displayInformation);
        }

        /// <summary>
        /// The entity type id is a string here, unlike the numeric ids used elsewhere, and is
        /// passed on unchanged.
        /// </summary>
        public System.Collections.Generic.List<Print.DisplayInformation> GetAllDisplayInformationForEntityType(string entityTypeId)
        {
            return Proxy.GetAllDisplayInformationForEntityType(entityTypeId);
        }

        public bool DeleteDisplayInformation(long id)
        {
            return Proxy.DeleteDisplayInformation(id);
        }

        public System.Collections.Generic.List<Print.Translation> GetTranslationsForTextVariable(long id)
        {
            return Proxy.GetTranslationsForTextVariable(id);
        }

        /// <summary>
        /// Duplicates GetFormatter(int); both reach Proxy.GetFormatterById with the same id.
        /// </summary>
        public Print.Formatter GetFormatterById(int id)
        {
            return Proxy.GetFormatterById(id);
        }

        public Print.Extension GetExtension(int id)
        {
            return Proxy.GetExtension(id);
        }

        public System.Collections.Generic.List<Print.Extension> GetAllExtensions()
        {
            return Proxy.GetAllExtensions();
        }

        /// <summary>
        /// Only a type string is sent. The returned Extension is whatever the service creates for
        /// it, including the id that DeleteExtension later needs.
        /// </summary>
        public Print.Extension AddExtension(string type)
        {
            return Proxy.AddExtension(type);
        }

        /// <summary>
        /// Builds the column sent by AddTableColumn and UpdateTableColumn. Its own fields are
        /// copied one by one, but its parent table is replaced by a new TableDefinition holding
        /// only id, removeEmptyRows and an empty tableColumns array. For example, a column whose
        /// definition has id 7 and three columns goes out with tableDefinition.id 7 and
        /// tableColumns length 0. So the request never carries the parent's column list, and any
        /// other TableDefinition members keep their defaults. The attributes value is assigned as
        /// is, not rebuilt.
        /// </summary>
        private static Print.TableColumn CreateTableColumnCopy(Print.TableColumn tableColumn)
        {
            return new Print.TableColumn()
            {
                columnIndex = tableColumn.columnIndex,
                id = tableColumn.id,
                identifier = tableColumn.identifier,
                removeIfEmpty = tableColumn.removeIfEmpty,
                tableDefinition = new Print.TableDefinition()
                {
                    id = tableColumn.tableDefinition.id,
                    removeEmptyRows = tableColumn.tableDefinition.removeEmptyRows,
                    tableColumns = new Print.TableColumn[0],
                },
                title = tableColumn.title,
                widthInMM = tableColumn.widthInMM,
                widthMultiplier = tableColumn.widthMultiplier,
                attributes = tableColumn.attributes,
            };
        }
    }
}
