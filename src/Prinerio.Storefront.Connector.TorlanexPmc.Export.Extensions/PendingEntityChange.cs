/*
 * Accumulates what is known about one entity's pending change in one channel: the data state with
 * its channel lists, outbound link states grouped by channel id and then key, and deleted links.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions
{
    using System;
    using System.Collections.Generic;

    using ChannelEntityLinkState = EntityState.ChannelEntityLinkState;

    public class PendingEntityChange
    {
        public PendingEntityChange()
        {
            this.OutboundLinksPerChannel = new Dictionary<int, IDictionary<string, ChannelEntityLinkState>>();
        }

        public DateTime ChangeDateUtc { get; set; }

        public bool ShouldBePersisted { get; set; }

        public int EntityId { get; set; }

        public EntityState.ChannelEntityState Data { get; set; }

        /// <summary>
        /// The constructor starts this empty, so callers can add channels without a null check.
        /// </summary>
        public IDictionary<int, IDictionary<string, ChannelEntityLinkState>> OutboundLinksPerChannel { get; set; }

        public IDictionary<string, IList<int>> DeletedLinks { get; set; }
    }
}
