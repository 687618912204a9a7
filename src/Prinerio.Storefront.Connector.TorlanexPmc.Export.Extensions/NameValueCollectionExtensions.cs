/*
 * Reads typed values from a parsed query string, falling back to a default when the key is absent
 * or its value does not parse.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions
{
    using System.Collections.Specialized;
    using System.Linq;

    public static class NameValueCollectionExtensions
    {
        public static bool GetBoolean(this NameValueCollection col, string key, bool? defaultValue = null)
        {
            bool value;
            // A null defaultValue falls back to false here, and to 0 in GetInteger.
            if (col.AllKeys.Contains(key) && bool.TryParse(col[key], out value))
            {
                return value;
            }

            return defaultValue ?? false;
        }

        public static int GetInteger(this NameValueCollection col, string key, int? defaultValue = null)
        {
            int value;
            if (col.AllKeys.Contains(key) && int.TryParse(col[key], out value))
            {
                return value;
            }

            return defaultValue ?? 0;
        }

        public static string GetString(this NameValueCollection col, string key, string defaultValue = null)
        {
            // A key present with an empty value, as in 'storeid=', returns that empty string
            // rather than the default.
            if (col.AllKeys.Contains(key))
            {
                return col[key];
            }

            return defaultValue;
        }
    }
}
