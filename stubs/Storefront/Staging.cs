// Stand-in for the storefront connector framework (Prinerio.Storefront.Connector), which can't be had here.
namespace Prinerio.Storefront.Connector.Common.Staging
{
    using System.IO;
    using Newtonsoft.Json;

    public enum StagingType
    {
        Store,
        CategoryTree,
        Product,
        ProductDeletion,
        ProductKit,
        ChannelNodeMedia,
        ProductMedia,
        ItemMedia,
        ProductKitMedia,
        DeleteChannelNodeMedia,
        DeleteProductMedia,
        DeleteItemMedia,
        DeleteProductKitMedia
    }

    /// <summary>
    /// One staged document: its key, its JSON data and where it belongs.
    /// </summary>
    public class StagingDocument
    {
        public StagingDocument(string key, string data, StagingType type, string storeId, string group, int set)
        {
            this.Key = key;
            this.Data = data;
            this.Type = type;
            this.StoreId = storeId;
            this.Group = group;
            this.Set = set;
        }

        public string Key { get; }

        public string Data { get; }

        public StagingType Type { get; }

        public string StoreId { get; }

        public string Group { get; }

        public int Set { get; }
    }

    public interface IStagingRepository
    {
        void Save(StagingDocument document);
    }

    /// <summary>
    /// Saves each document as &lt;folder&gt;/&lt;store id&gt;/&lt;key&gt;.json; a later save of the same key
    /// replaces the file.
    /// </summary>
    public class FolderStagingRepository : IStagingRepository
    {
        private readonly string _folder;

        public FolderStagingRepository(string folder)
        {
            _folder = folder;
        }

        public void Save(StagingDocument document)
        {
            var storeFolder = Path.Combine(_folder, document.StoreId);
            Directory.CreateDirectory(storeFolder);
            var content = new { Type = document.Type.ToString(), document.Group, document.Set, document.Data };
            File.WriteAllText(Path.Combine(storeFolder, document.Key + ".json"), JsonConvert.SerializeObject(content, Formatting.Indented));
        }
    }
}
