namespace torlaNex.Remoting.Connect
{
    /// <summary>
    /// Enum for connector event types.
    /// </summary>
    public enum ConnectorEventType
    {
        /// <summary>
        /// Connector message type to receive publish events
        /// </summary>
        Publish,

        /// <summary>
        /// Connector message type to receive channel entity update events
        /// </summary>
        ChannelEntityUpdated,

        /// <summary>
        /// Connector message type to receive entity update events for channel entities that have been added to a channel.
        /// </summary>
        ChannelEntityAdded,

        /// <summary>
        /// Connector message type to receive entity update events for channel entities that have been removed from a channel.
        /// </summary>
        ChannelEntityDeleted,

        /// <summary>
        /// Connector message type to receive link add events in a channel.
        /// </summary>
        ChannelLinkAdded,

        /// <summary>
        /// Connector message type to receive link delete events in a channel.
        /// </summary>
        ChannelLinkDeleted,

        /// <summary>
        /// Connector message type to receive event when starting up.
        /// </summary>
        Start,

        /// <summary>
        /// Connector message type to receive event when stopping.
        /// </summary>
        Stop,

        /// <summary>
        /// Connector message type to receive link update events in a channel.
        /// </summary>
        ChannelLinkUpdated,

        /// <summary>
        /// Connector message type to receive entity specification field update events for channel entities.
        /// </summary>
        ChannelEntitySpecificationFieldUpdated,
        /// <summary>
        /// The members from here on have no summary; their numeric values follow on from those
        /// above, so inserting a member in the middle shifts every later value.
        /// </summary>
        ChannelEntitySpecificationFieldAdded,

        ChannelEntityFieldSetUpdated,

        /// <summary>
        /// Adding new event types at the end keeps existing numeric values stable.
        /// </summary>
        AssortmentCopiedInChannel,
        Synchronize,

        UnPublish,

        CVLValueCreated,
        CVLValueDeleted,
        CVLValueUpdated,
        CVLValueDeletedAll,
        /// <summary>
        /// BulkPublish is the last member; the trailing comma is allowed in C# enums.
        /// </summary>
        BulkPublish,
    }
}
