using System.IO;
using Newtonsoft.Json.Linq;

namespace BackEnd.Tests.Storefront
{
    /// <summary>
    /// Writes a runner config file into a fresh folder: the sample file with the given endpoint,
    /// a staging folder beside it, and the given text replacements.
    /// </summary>
    public static class StorefrontSetup
    {
        public static string WriteConfig(string endpoint, params (string From, string To)[] replacements)
        {
            var folder = Directory.CreateTempSubdirectory("storefront").FullName;
            var sample = File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "storefront.config"));
            var config = sample
                .Replace("http://127.0.0.1:5080/inbound/InboundDataExtension", endpoint)
                .Replace("value=\"staging\"", $"value=\"{Path.Combine(folder, "staging")}\"");
            foreach (var replacement in replacements)
            {
                config = config.Replace(replacement.From, replacement.To);
            }

            var path = Path.Combine(folder, "storefront.config");
            File.WriteAllText(path, config);
            return path;
        }

        public static string StagingFolder(string configPath, string storeId) =>
            Path.Combine(Path.GetDirectoryName(configPath), "staging", storeId);

        /// <summary>
        /// A staged document as the repository wrote it, and the JSON data it holds.
        /// </summary>
        public static JObject Staged(string folder, string key) => JObject.Parse(File.ReadAllText(Path.Combine(folder, key + ".json")));

        public static JToken Data(string folder, string key) => JToken.Parse((string)Staged(folder, key)["Data"]);
    }
}
