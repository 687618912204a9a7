/*
 * Carries an entity's data state with the channels it belongs to and the channels it was removed
 * from, plus whether a link event caused the change; PendingChangesStorage.Add merges these
 * channel lists across events for the same entity.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions.EntityState
{
    using System.Collections.Generic;

    public class ChannelEntityState
    {
        public ChannelEntityState()
        {
            this.Channels = new List<int>();
            this.RemovedFromChannels = new List<int>();
        }

        public ChannelEntityDataState DataState { get; set; }

        public bool IsTriggeredFromLinkEvent { get; set; }

        public IList<int> Channels { get; set; }

        public IList<int> RemovedFromChannels { get; set; }
    }
}
