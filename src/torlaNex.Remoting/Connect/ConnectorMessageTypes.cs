using System;

namespace torlaNex.Remoting.Connect
{
    /// <summary>
    /// All message types possible to subscribe to in a connector.
    /// </summary>
    [Flags]
    public enum ConnectorMessageTypes
    {
        /// <summary>
        /// Channel Events are all message types which involves a channel.
        /// </summary>
        ChannelEvent = 1,

        /// <summary>
        /// All message types AddedCVLValue, DeletedCVLValue, UpdatedCvlValue
        /// </summary>
        CvlEvent = 2,

        /// <summary>
        /// Each value is a distinct bit, so subscriptions combine with bitwise OR, for example
        /// ChannelEvent | EntityEvent gives 9.
        /// </summary>
        LinkEvent = 4,

        /// <summary>
        /// All message types AddedEntity, UpdatedEntity, DeletedEntity
        /// </summary>
        EntityEvent = 8
    }
}
