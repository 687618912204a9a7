// Stand-in for the storefront connector framework (Prinerio.Storefront.Connector), which can't be had here.
namespace Prinerio.Storefront.Connector
{
    /// <summary>
    /// The store, group and set that one import run stages documents for.
    /// </summary>
    public class ImportContext
    {
        public ImportContext(string storeId, string group, int currentSet)
        {
            this.StoreId = storeId;
            this.Group = group;
            this.CurrentSet = currentSet;
        }

        public string StoreId { get; }

        public string Group { get; }

        public int CurrentSet { get; }
    }
}
