/*
 * Pairs two entities with a sort order; it is the element type of an entity's Links and Children.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Messaging
{
  public class DataTransferLink
  {
    public DataTransferEntity LinkEntity { get; set; }

    public DataTransferEntity Entity { get; set; }

    public int SortOrder { get; set; }
  }
}
