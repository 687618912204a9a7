/*
 * Turns a remoting Entity into a StateEntity holding plain values ready for serialization. Create
 * drops fields marked IgnoreFieldInExport, expands locale strings into per-language dictionaries,
 * resolves CVL keys to their values, adds specification fields for entity types that link to
 * Specification, and picks a display name. Field types are cached for two hours, the entity types
 * with specifications are read once in the constructor, and CVL values are fetched from the model
 * service on each use.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::torlaNex.Remoting;
    using global::torlaNex.Remoting.Objects;

    using StateEntity = EntityState.StateEntity;
    using StateSpecificationField = EntityState.StateSpecificationField;

    public class StateEntityFactory
    {
        private readonly IModelService modelService;

        private readonly IDataService dataService;

        private readonly List<string> entityTypesWithSpecifications;

        private List<FieldType> allFieldTypes;

        private DateTime allFieldTypesLoadedAt;

        private List<FieldType> AllFieldTypes
        {
            get
            {
                // Reloads when nothing is cached or the cache is older than two hours; loaded at
                // 10:00 UTC, it is reused until just after 12:00 UTC.
                if (this.allFieldTypes == null || this.allFieldTypesLoadedAt.AddHours(2) < DateTime.UtcNow)
                {
                    this.allFieldTypes = this.modelService.GetAllFieldTypes();
                    this.allFieldTypesLoadedAt = DateTime.UtcNow;
                }

                return this.allFieldTypes;
            }
        }

        public StateEntityFactory(IModelService modelService, IDataService dataService)
        {
            this.modelService = modelService;
            this.dataService = dataService;
            // Source types of any link type whose target is Specification; read only once, so link
            // types added later are not seen by this instance.
            var typesWithSpecifications = modelService.GetAllLinkTypes().Where(l => l.TargetEntityTypeId == "Specification");
            this.entityTypesWithSpecifications = typesWithSpecifications.Select(l => l.SourceEntityTypeId).ToList();
        }

        public List<string> GetFieldNamesToIgnore()
        {
            // A field is ignored only when its IgnoreFieldInExport setting equals 'true' ignoring
            // case; a null setting value counts as empty and the field is kept.
            return this.AllFieldTypes.Where(
                    f => f.Settings != null && f.Settings.ContainsKey("IgnoreFieldInExport") 
                         && (f.Settings["IgnoreFieldInExport"] ?? string.Empty).ToLower() == "true")
                .Select(f => f.Id).ToList();
        }

        public StateEntity Create(Entity entity)
        {
            // The ignore list comes from the cached field types, so building it costs no model
            // call unless the cache has expired.
            var fieldsToIgnore = this.GetFieldNamesToIgnore();

            var specificationFields = new List<SpecificationField>();
            // Specification fields are fetched only for entity types found in the constructor; all
            // others get an empty list.
            if (this.entityTypesWithSpecifications.Contains(entity.EntityType.Id))
            {
                specificationFields = this.dataService.GetSpecificationFieldsForEntity(entity.Id);
            }

            var serializedEntity = new StateEntity
                                       {
                                           EntityId = entity.Id,
                                           EntityTypeId = entity.EntityType.Id
                                       };

            foreach (var field in entity.Fields.Where(f => !fieldsToIgnore.Contains(f.FieldType.Id)))
            {
                var value = field.Data;
                // Locale strings become a language-to-text dictionary, CVL fields become a keyed
                // result, and all other values pass through unchanged.
                if (value is LocaleString lsValue)
                {
                    value = this.GetLocaleStringValues(lsValue);
                }
                else if (field.FieldType.CVLId != null)
                {
                    var pipedValue = value as string ?? string.Empty;
                    // CVL data is a ';'-separated key list: 'red;blue' gives keys red and blue,
                    // each mapped to its CVL value or to null when the CVL lacks that key. A
                    // repeated key such as 'red;red' makes Add throw.
                    var keys = pipedValue == string.Empty ? new List<string>() : pipedValue.Split(';').ToList();
                    var resolvedDictionary = new Dictionary<string, object>();
                    if (keys.Any())
                    {
                        var cvlValues = this.GetCvlValues(field.FieldType.CVLId);
                        foreach (var key in keys)
                        {
                            resolvedDictionary.Add(key, cvlValues.TryGetValue(key, out var val) ? val : null);
                        }
                    }

                    // With no keys the field still gets an empty MultivalueResult rather than
                    // null.
                    value = new MultivalueResult<Dictionary<string, object>>(resolvedDictionary);
                }

                // Assigning by field type id means a later field with the same id replaces an
                // earlier one.
                serializedEntity.Fields[field.FieldType.Id] = value;
            }

            // Specification fields are added in ascending SpecificationFieldType.Index order.
            foreach (var specificationField in specificationFields.OrderBy(s => s.SpecificationFieldType.Index))
            {
                var stateSpecificationField = new StateSpecificationField
                                                  {
                                                      Id = specificationField.SpecificationFieldType.Id,
                                                      Category = specificationField.SpecificationFieldType.CategoryId,
                                                      Unit = specificationField.SpecificationFieldType.Unit,
                                                      Name = this.GetLocaleStringValues(
                                                          specificationField.SpecificationFieldType.Name),
                                                      AdditionalData =
                                                          specificationField.SpecificationFieldType.AdditionalData,
                                                      Format = specificationField.SpecificationFieldType.Format,
                                                      CvlId = specificationField.SpecificationFieldType.CVLId,
                                                      SpecificationEntityId =
                                                          specificationField.SpecificationFieldType.EntityId
                                                  };

                var value = specificationField.Data;
                if (value is LocaleString lsValue)
                {
                    value = this.GetLocaleStringValues(lsValue);
                }
                else if (specificationField.SpecificationFieldType.Multivalue)
                {
                    var pipedValue = value as string ?? string.Empty;
                    // Multivalue data splits on ';' into a string array, and empty or non-string
                    // data gives an empty array; single-value data, CVL or not, is kept as stored.
                    value = pipedValue == string.Empty ? new string[0] : pipedValue.Split(';');
                }

                stateSpecificationField.Value = value;
                serializedEntity.SpecificationFields.Add(stateSpecificationField);
            }

            // DisplayName is never left null: it becomes the first non-empty language text, the
            // value's ToString, or an empty string.
            if (entity.DisplayName?.Data != null)
            {
                if (entity.DisplayName.Data is LocaleString lsValue)
                {
                    serializedEntity.DisplayName = string.Empty;

                    if (!LocaleString.IsNullOrEmpty(lsValue))
                    {
                        // Languages are tried in the order LocaleString.Languages returns them,
                        // and the first with text wins.
                        foreach (var language in lsValue.Languages)
                        {
                            if (!string.IsNullOrEmpty(lsValue[language]))
                            {
                                serializedEntity.DisplayName = lsValue[language];
                                break;
                            }
                        }
                    }
                }
                else
                {
                    serializedEntity.DisplayName = entity.DisplayName.Data.ToString();
                }
            }
            else
            {
                serializedEntity.DisplayName = string.Empty;
            }

            return serializedEntity;
        }

        public Dictionary<string, string> GetLocaleStringValues(LocaleString value)
        {
            var dictionary = new Dictionary<string, string>();
            foreach (var language in value.Languages)
            {
                // Language names are lowercased, so names differing only in case share one key and
                // the later text is kept; empty texts are kept as well.
                dictionary[language.Name.ToLower()] = value[language];
            }

            return dictionary;
        }

        /// <summary>
        /// Not cached: each call asks the model service again, and locale string values become
        /// language dictionaries the same way field values do.
        /// </summary>
        private Dictionary<string, object> GetCvlValues(string cvlId)
        {
            return this.modelService.GetCVLValuesForCVL(cvlId, false)
                .ToDictionary(
                    v => v.Key,
                    v => v.Value is LocaleString valueObj ? this.GetLocaleStringValues(valueObj) : v.Value);
        }
    }
}
