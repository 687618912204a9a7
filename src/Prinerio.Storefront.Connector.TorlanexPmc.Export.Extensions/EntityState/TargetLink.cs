/*
 * Records one link to a target entity: its id, position, inactive flag and link entity state.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions.EntityState
{
    public class TargetLink
    {
		public int TargetEntityId { get; set; }
		public int Index { get; set; }
		public bool Inactive { get; set; }
		public StateEntity LinkEntity { get; set; }
    }
}
