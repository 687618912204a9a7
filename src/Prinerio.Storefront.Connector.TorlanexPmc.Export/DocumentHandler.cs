/*
 * Base for handlers that turn a change set into staging documents, with shared helpers and the
 * language list read once at construction. CreatePropertyDto picks a property type for a field
 * value and fills its localized values. A JSON object is read as a per-language map, and if it
 * holds a "CVL" key it is first reshaped by CvlToLanguageDictionary. Any other value is stored
 * under the first language. CreateStagingDocument stamps every document with the store, group and
 * current set of the import context.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export
{
    using System.Collections.Generic;
    using System.Linq;
    using Prinerio.Storefront.Connector.Common.Catalog;
    using Prinerio.Storefront.Connector.Common.Staging;
    using Prinerio.Storefront.Connector.Diagnostics;
    using Prinerio.Storefront.Connector.TorlanexPmc.Export.Messaging;
    using Newtonsoft.Json.Linq;

    public abstract class DocumentHandler : IDocumentHandler
    {
        protected readonly IReadOnlyCollection<string> Languages;

        protected DocumentHandler(ILanguageInformation languageProvider)
        {
            // The first language acts as the default for non-localized values. An empty list makes
            // the later First() calls throw.
            Languages = languageProvider.Languages;
        }

        public abstract void Execute(ImportContext context, IRuntimeProfilingItem profilingItem, IList<DataTransferEntity> changeSet);

        protected StagingDocument CreateStagingDocument(ImportContext context, string key, string data, StagingType stagingType)
        {
            // Key and staging type identify the document's content. Store, group and set come from
            // the context, so all documents of one import run share them.
            return new StagingDocument(key, data, stagingType, context.StoreId, context.Group, context.CurrentSet);
        }


        protected PropertyDto CreatePropertyDto(string key, object value)
        {
            var property = new PropertyDto
            {
                KeyName = key,
                PropertyType = ParsePropertyType(value)
            };

            // A JSON object is treated as a map from language code to value.
            if (value is JObject valueToMap)
            {
                var viewModels = valueToMap.ToObject<Dictionary<string, object>>();
                if (viewModels == null)
                {
                    return property;
                }

                // A "CVL" entry replaces the whole map with its reshaped form. The lower-cased
                // first language is passed as the home for CVL values that are not localized.
                if (viewModels.ContainsKey("CVL"))
                {
                    viewModels = CvlToLanguageDictionary(viewModels["CVL"], Languages.First().ToLower());
                }

                // Keys are matched in lower case, but each value is tagged with the configured
                // casing. For example, with Languages ["en-GB","sv-SE"] and the map
                // {"en-gb":"Red"}, the result is one value "Red" tagged "en-GB". Map keys that are
                // not configured languages are dropped.
                foreach (var language in Languages)
                {
                    if (viewModels.ContainsKey(language.ToLower()))
                    {
                        property.Value.Add(viewModels[language.ToLower()], language);
                    }
                }
            }
            else
            {
                // Every non-object value, null included, is stored as is under the first
                // configured language.
                property.Value.Add(value, Languages.First()); // Use the default language
            }

            return property;
        }

        protected ICollection<IPropertyDto> CreatePropertyDtos(DataTransferEntity entity)
        {
            return entity.Fields.Select(f => CreatePropertyDto(f.Key, f.Value)).ToArray();
        }

        /// <summary>
        /// Transforms a dictionary on a format by CVL languages to a format by language
        /// with attribute names by language afterwards instead of by CVL languages
        /// For example transform from 
        /// {
        ///     "CVL": {
        ///             "sv-se": { "Brand": "BrandOne"},
        ///             "en-gb": { "Brand": "BrandTwo"}
        ///         }
        ///   }
        /// to
        ///   {
        ///         "sv-se":  { "Brand": "BrandOne"}},
        ///         "en-gb":  { "Brand": "BrandTwo"}}
        ///   }
        /// </summary>
        protected Dictionary<string, object> CvlToLanguageDictionary(object cvlDictionaryObject, string defaultLanguage)
        {
            var newDictionary = new Dictionary<string, object>();

            var cvlDictionary = new Dictionary<string, object>();
            // If the input is not a JSON object, cvlDictionary stays empty and an empty result is
            // returned.
            if (cvlDictionaryObject is JObject)
            {
                cvlDictionary = ((JObject)cvlDictionaryObject).ToObject<Dictionary<string, object>>();
                if (cvlDictionary == null)
                {
                    return newDictionary;
                }

                // Nested JSON objects, the per-language maps, become dictionaries so the cast
                // below can spot them. Other values are kept as they are.
                cvlDictionary = cvlDictionary
                                      .ToDictionary(c => c.Key, c => (c.Value as JObject)?.ToObject<Dictionary<string, object>>() ?? c.Value);
            }

            foreach (var cv in cvlDictionary)
            {
                var languageValueDictionary = cv.Value as Dictionary<string, object>;
                // A value that is not localized is wrapped under the default language. For
                // example, "Brand":"X" ends up as {"en-gb":{"Brand":"X"}}.
                if (languageValueDictionary == null)
                {
                    languageValueDictionary = new Dictionary<string, object>();
                    languageValueDictionary.Add(defaultLanguage, cv.Value);
                }

                foreach (var lv in languageValueDictionary)
                {
                    // Pivots from field→language→value to language→field→value, grouping every
                    // field's value for one language into one inner dictionary.
                    if (newDictionary.ContainsKey(lv.Key))
                    {
                        var innerDictionary = newDictionary[lv.Key] as Dictionary<string, object>;
                        innerDictionary?.Add(cv.Key, lv.Value);
                    }
                    else
                    {
                        newDictionary.Add(lv.Key, new Dictionary<string, object> { { cv.Key, lv.Value } });
                    }
                }
            }

            return newDictionary;
        }

        protected PropertyType ParsePropertyType(object value)
        {
            // Each check tests a distinct type. A JSON object counts as String because it carries
            // localized text. Null and any other value, such as other JSON tokens, fall through to
            // Other.
            if (value is bool)
                return PropertyType.Boolean;

            if (value is float || value is double || value is decimal)
                return PropertyType.Decimal;

            if (value is int)
                return PropertyType.Integer;

            if (value is long)
                return PropertyType.Long;

            if (value is string)
                return PropertyType.String;

            if (value is JObject)
                return PropertyType.String;

            return PropertyType.Other;
        }
    }
}
