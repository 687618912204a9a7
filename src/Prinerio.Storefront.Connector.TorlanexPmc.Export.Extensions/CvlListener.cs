/*
 * Handles CVL value updates by finding each field whose field type uses the changed CVL and sits
 * on the configured product or item entity types. If a field's stored value contains the changed
 * key, the field is saved twice: first cleared, then with its value restored. The entity types
 * come from the context settings, and the constructor supplies their defaults. The other CVL
 * callbacks do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torlaNex.Remoting.Extension.Interface;
using torlaNex.Remoting.Extension;
using torlaNex.Remoting.Objects;

namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions
{
    public class CvlListener : ICVLListener
    {
        private Logger _logger;

        public CvlListener()
        {
            DefaultSettings = new Dictionary<string, string>();
            DefaultSettings["LogLevel"] = "Warning";
            DefaultSettings["ProductEntityTypeId"] = "Product";
            DefaultSettings["ItemEntityTypeIds"] = "Item";
        }

        public torlaNexContext Context { get; set; }
        public Dictionary<string, string> DefaultSettings { get; }

        public Logger Logger
        {
            get
            {
                if (_logger == null)
                {
                    // The delegate reads Context each time it is invoked, not when the logger is
                    // built.
                    _logger = new Logger(() => Context);
                }

                return _logger;
            }
        }

        public void CVLValueUpdated(string cvlId, string cvlValueKey)
        {
            var productEntityTypeId = Context.Settings["ProductEntityTypeId"];
            // A comma-separated list; a missing setting yields a single empty entry, and spaces
            // after commas are kept, so "Item, Variant" gives " Variant".
            var itemEntityTypeIds = (Context.Settings["ItemEntityTypeIds"] ?? string.Empty).Split(new char[] {','}).ToList();

            // Find all CVL-fields with this CVL
            var cvlFieldTypeIds = Context.ExtensionManager.ModelService.GetAllFieldTypes().Where(f => f.CVLId == cvlId);
            foreach (var fieldType in cvlFieldTypeIds)
            {
                // Field types on any other entity type are skipped.
                if (fieldType.EntityTypeId != productEntityTypeId && !itemEntityTypeIds.Contains(fieldType.EntityTypeId))
                {
                    continue;
                }

                var fields = Context.ExtensionManager.DataService.GetAllFieldsByFieldType(fieldType.Id);
                foreach (var field in fields)
                {
                    // The data is split on ';' so only whole keys match; "red;blue" gives
                    // ["red","blue"], and null data gives an empty array.
                    var currentValue = field.Data?.ToString().Split(new char[] {';'}) ?? new string[0];
                    if (currentValue.Contains(cvlValueKey))
                    {
                        Logger.Information($"Trigger update of CVL field {fieldType.Id} for entity {field.EntityId}");
                        // The field is written as null and then written again with the same joined
                        // value, so two updates are saved even though the final value equals the
                        // original.
                        field.Data = null;
                        Context.ExtensionManager.DataService.UpdateFieldsForEntity(new List<Field> { field });
                        field.Data = string.Join(";", currentValue);
                        Context.ExtensionManager.DataService.UpdateFieldsForEntity(new List<Field> { field });
                    }
                }
            }
        }

        public void CVLValueCreated(string cvlId, string cvlValueKey)
        {
        }

        public void CVLValueDeleted(string cvlId, string cvlValueKey)
        {
        }

        public void CVLValueDeletedAll(string cvlId)
        {
        }

        /// <summary>
        /// Test-method to check if extension is running.
        /// </summary>
        public string Test()
        {
            return "CvlListener is alive";
        }
    }
}
