using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using torlaNex.Remoting.Dto;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Util
{
    public static class Utility
    {
        /// <summary>
        /// Tells whether data holds a value of the CLR type that the data type stands for. Null
        /// matches every type, and an expression matches when expressions are supported, except
        /// for LocaleString, whose callers cast the data to LocaleString.
        /// </summary>
        public static bool ValueMatchesDataType(string dataType, object data, bool expressionSupport)
        {
            if (data == null || (dataType != DataType.LocaleString && StringIsTorlanexExpression(expressionSupport, data as string)))
            {
                return true;
            }

            switch (dataType)
            {
                case DataType.LocaleString:
                    return data is LocaleString;
                case DataType.Integer:
                case DataType.File:
                    return data is int;
                case DataType.Double:
                    return data is double;
                case DataType.DateTime:
                    return data is DateTime;
                case DataType.Boolean:
                    return data is bool;
                default:
                    return data is string;
            }
        }

        /// <summary>
        /// An expression is text that starts with '='; it only counts where the field type
        /// supports expressions.
        /// </summary>
        public static bool StringIsTorlanexExpression(bool expressionSupport, string value)
        {
            return expressionSupport && value != null && value.StartsWith("=");
        }

        /// <summary>
        /// The server sends large payloads as base64 text of GZip-compressed UTF-8.
        /// </summary>
        public static string Decompress(string compressed)
        {
            if (string.IsNullOrEmpty(compressed))
            {
                return compressed;
            }

            using (var input = new GZipStream(new MemoryStream(Convert.FromBase64String(compressed)), CompressionMode.Decompress))
            using (var reader = new StreamReader(input, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Reads the data contract XML of a list of CVL values.
        /// </summary>
        public static List<CVLValue> ParseCVLValueListFromXml(string xml, RemoteManager manager)
        {
            var serializer = new DataContractSerializer(typeof(List<DtoCVLValue>));
            using (var reader = XmlReader.Create(new StringReader(xml)))
            {
                return ((List<DtoCVLValue>)serializer.ReadObject(reader)).MapToCvlValues();
            }
        }
    }
}
