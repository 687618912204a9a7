// Stand-in for the storefront connector framework (Prinerio.Storefront.Connector), which can't be had here.
namespace Prinerio.Storefront.Connector.Common
{
    using Prinerio.Storefront.Connector.Diagnostics;

    public interface ISerializer
    {
        string Serialize(object value);

        T Deserialize<T>(string value);
    }

    public interface IImportStep
    {
        string StepName { get; set; }

        void Execute(ImportContext context, IRuntimeProfilingItem profilingItem);
    }

    /// <summary>
    /// ISerializer on Newtonsoft.Json: a JSON object held in an object-typed member stays a JObject.
    /// </summary>
    public class JsonSerializer : ISerializer
    {
        public string Serialize(object value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }

        public T Deserialize<T>(string value)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(value);
        }
    }
}
