/*
 * Deserializes Entity JSON with System.Text.Json through one shared options instance that
 * registers two converters. FieldDataJsonConverter handles members declared as object: it turns
 * scalar tokens into CLR values, and it turns any JSON object into a LocaleString by passing the
 * reader to LocaleStringJsonConverter.ReadLocaleString. LocaleStringJsonConverter reads an object
 * whose property names are culture names and whose values are strings. It writes a different
 * shape: an object holding a stringMap array of culture and value objects.
 */
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;
using torlaNex.Remoting.Exceptions;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Json
{
    /// <summary>
    /// Handles JSON serializing Entities
    /// </summary>
    public static class EntityJsonConvert
    {
        /// <summary>
        /// Every Deserialize call reuses this one static instance, because System.Text.Json caches
        /// type metadata per options instance. IgnoreReadOnlyProperties affects only writing.
        /// </summary>
        private static readonly JsonSerializerOptions SerializeOptions = new JsonSerializerOptions
        {
            Converters = { new LocaleStringJsonConverter(), new FieldDataJsonConverter() },
            IgnoreReadOnlyProperties = true,
        };

        // https://docs.microsoft.com/en-us/dotnet/standard/serialization/system-text-json-how-to#support-polymorphic-deserialization
        public static Entity Deserialize(string serializedEntity)
        {
            return JsonSerializer.Deserialize<Entity>(serializedEntity, SerializeOptions);
        }

        // Not implemented, should not be used.
        public static string Serialize(Entity entity)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Registered for object, so it runs for members declared as object and maps each token to a
    /// boxed primitive, a string, a DateTime or a LocaleString.
    /// </summary>
    internal class FieldDataJsonConverter : JsonConverter<object>
    {
        public override object Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Only scalar tokens and StartObject are accepted. Arrays, stray end tokens, property
            // names, comments and None all throw JsonTokenNotFoundException built from the reader.
            switch (reader.TokenType)
            {
                case JsonTokenType.None:
                    throw new JsonTokenNotFoundException(ref reader);
                case JsonTokenType.StartObject:
                    return LocaleStringJsonConverter.ReadLocaleString(ref reader);
                case JsonTokenType.EndObject:
                    throw new JsonTokenNotFoundException(ref reader);
                case JsonTokenType.StartArray:
                    throw new JsonTokenNotFoundException(ref reader);
                case JsonTokenType.EndArray:
                    throw new JsonTokenNotFoundException(ref reader);
                case JsonTokenType.PropertyName:
                    throw new JsonTokenNotFoundException(ref reader);
                case JsonTokenType.String:
                    // A string that parses as an ISO 8601 date or date-time becomes a DateTime.
                    // Any other text stays a string.
                    if (reader.TryGetDateTime(out DateTime valueDateTime))
                    {
                        return valueDateTime;
                    }
                    else
                    {
                        return reader.GetString();
                    }

                case JsonTokenType.Number:
                    // Int32 is tried before double. For example, 42 gives an int, 3000000000 is
                    // outside Int32 range and gives a double, and 1.5 gives a double.
                    if (reader.TryGetInt32(out int valueInt32))
                    {
                        return valueInt32;
                    }
                    else if (reader.TryGetDouble(out double valueDouble))
                    {
                        return valueDouble;
                    }
                    else
                    {
                        throw new JsonException("Unexpected number type in FieldDataJsonConverter / Read.");
                    }

                case JsonTokenType.Comment:
                    throw new JsonTokenNotFoundException(ref reader);
                case JsonTokenType.True:
                    return true;
                case JsonTokenType.False:
                    return false;
                case JsonTokenType.Null:
                    return null;
                default:
                    throw new JsonTokenNotFoundException(ref reader);
            }
        }

        public override void Write(Utf8JsonWriter writer, object value, JsonSerializerOptions options)
        {
            if (writer is null)
            {
                throw new JsonException("Json writer is null in FieldDataJsonConverter / Write.");
            }

            if (value is null)
            {
                writer.WriteNullValue();
            }
            else
            {
                // int, double, string and bool are written natively. Anything else, including a
                // DateTime that Read produced or a long, is written as ToString() text, so a
                // DateTime comes out as a string formatted by the current culture.
                switch (value)
                {
                    case string valueString:
                        writer.WriteStringValue(valueString);
                        break;
                    case int valueInt32:
                        writer.WriteNumberValue(valueInt32);
                        break;
                    case double valueDouble:
                        writer.WriteNumberValue(valueDouble);
                        break;
                    case bool valueBool:
                        writer.WriteBooleanValue(valueBool);
                        break;
                    default:
                        writer.WriteStringValue(value.ToString());
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Its static ReadLocaleString is also the entry point FieldDataJsonConverter uses for every
    /// JSON object.
    /// </summary>
    internal class LocaleStringJsonConverter : JsonConverter<LocaleString>
    {
        public static LocaleString ReadLocaleString(ref Utf8JsonReader reader)
        {
            var localeString = new LocaleString();
            // Depth of the opening StartObject; the EndObject at this depth ends the LocaleString.
            var startDepth = reader.CurrentDepth;

            while (reader.Read())
            {
                // Nested EndObjects are passed over; the one matching the opening brace returns, so
                // the reader stops on the outer closing brace.
                if (reader.TokenType == JsonTokenType.EndObject)
                {
                    if (reader.CurrentDepth == startDepth)
                    {
                        return localeString;
                    }
                }
                else if (reader.TokenType == JsonTokenType.PropertyName)
                {
                    // The property name is taken as a culture name, and the following Read moves
                    // onto its value. For example, {"en-US":"Color","de-DE":"Farbe"} adds both
                    // cultures with their strings. A value that is not a string or null makes
                    // GetString throw.
                    var currentCulture = reader.GetString();
                    reader.Read();

                    // For stringMap the value is not read here. The loop goes on into its contents
                    // and handles nested property names the same way.
                    if (currentCulture != "stringMap")
                    {
                        var currentValue = reader.GetString();
                        // A name the runtime does not recognise as a culture is skipped without
                        // error, and its value is dropped.
                        if (TryGetCultureInfo(currentCulture, out CultureInfo cultureInfo))
                        {
                            localeString.Languages.Add(cultureInfo);
                            localeString[cultureInfo] = currentValue;
                        }
                    }
                }
            }

            // Reached only when the reader runs out of tokens before the matching EndObject, as
            // with truncated input.
            throw new JsonException("Reading outside scope of LocaleString in LocaleStringJsonConverter. " +
                                    $"Depth: {reader.CurrentDepth}, Token: {reader.TokenType}, Bytes consumed: {reader.BytesConsumed}");
        }

        public override LocaleString Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType != JsonTokenType.StartObject)
            {
                throw new JsonException($"Expected {JsonTokenType.StartObject} when deserializing " +
                                        "LocaleString with LocaleStringJsonConverter. " +
                                        $"Depth: {reader.CurrentDepth}, Token: {reader.TokenType}, Bytes consumed: {reader.BytesConsumed}");
            }

            return ReadLocaleString(ref reader);
        }

        public override void Write(Utf8JsonWriter writer, LocaleString value, JsonSerializerOptions options)
        {
            if (writer is null)
            {
                throw new JsonException("Json writer is null in LocaleStringJsonConverter / " +
                                        $"{System.Reflection.MethodBase.GetCurrentMethod().Name}.");
            }

            // For one language this writes {"stringMap":[{"culture":"en-US","value":"Color"}]},
            // and a null value gives an empty stringMap array. ReadLocaleString does not map this
            // shape back to cultures.
            writer.WriteStartObject();
            writer.WriteStartArray("stringMap");
            if (value != null)
                foreach (CultureInfo culture in value.Languages)
                {
                    writer.WriteStartObject();
                    writer.WriteString("culture", culture.ToString());
                    writer.WriteString("value", value[culture]);
                    writer.WriteEndObject();
                }

            writer.WriteEndArray();
            writer.WriteEndObject();
        }

        /// <summary>
        /// Returns false, rather than throwing, when the runtime raises CultureNotFoundException
        /// for the name.
        /// </summary>
        private static bool TryGetCultureInfo(string culture, out CultureInfo cultureInfo)
        {
            try
            {
                cultureInfo = CultureInfo.GetCultureInfo(culture);
                return true;
            }
            catch (CultureNotFoundException)
            {
                cultureInfo = null;
                return false;
            }
        }
    }
}
