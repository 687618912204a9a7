/*
 * Groups, for one link type id, entity id and channel id, a list of TargetLink entries;
 * PendingChangesStorage keeps these per channel and key.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions.EntityState
{
    using System.Collections.Generic;

    public class ChannelEntityLinkState
    {
        public string LinkTypeId { get; set; }

        public int EntityId { get; set; }

        public int ChannelId { get; set; }

        public List<TargetLink> TargetLinks { get; set; }
    }
}
