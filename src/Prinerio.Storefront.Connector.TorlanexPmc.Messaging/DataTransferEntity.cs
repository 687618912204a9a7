/*
 * Plain data object for one exported entity, carrying its field values, specification fields,
 * parent categories and links. GetLinks is its only logic: it gathers links from the Links
 * dictionary, which groups them by link type id.
 */
using System.Collections.Generic;

namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Messaging
{
  public class DataTransferEntity
  {
    public int ChannelId { get; set; }

    public int EntityId { get; set; }

    public string TransferKey { get; set; }

    public string EntityTypeId { get; set; }

    public string DisplayName { get; set; }

    public bool IsDeleted { get; set; }

    public bool IsPartial { get; set; }

    public List<int> ParentCategories { get; set; }

    public Dictionary<string, object> Fields { get; set; }

    public List<DataTransferSpecificationField> SpecificationFields { get; set; }

    public Dictionary<string, List<DataTransferLink>> Links { get; set; }

    public List<DataTransferLink> Children { get; set; }

    public IList<DataTransferLink> GetLinks(params string[] linkTypeIds)
    {
      var result = new List<DataTransferLink>();
      foreach (var linkTypeId in linkTypeIds)
      {
        List<DataTransferLink> linksByLinkType;
        // Ids not present in Links are skipped, so unknown ids or no arguments yield an empty
        // list. A repeated id adds its links again, and results follow the order of the arguments.
        if (this.Links.TryGetValue(linkTypeId, out linksByLinkType))
        {
          result.AddRange(linksByLinkType);
        }
      }

      return result;
    }
  }
}
