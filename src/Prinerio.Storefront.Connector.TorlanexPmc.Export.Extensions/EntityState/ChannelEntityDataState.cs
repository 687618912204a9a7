/*
 * Holds a StateEntity snapshot together with an optional FileId.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions.EntityState
{
    public class ChannelEntityDataState
    {
        public StateEntity Entity { get; set; }

        public int? FileId { get; set; }
    }
}
