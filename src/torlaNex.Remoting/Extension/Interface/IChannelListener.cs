using System.Collections.Generic;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for plug-ins reacting to channel publishing and to changes of entities and links
    /// inside a channel.
    /// </summary>
    public interface IChannelListener
    {
        torlaNexContext Context { get; set; }

        /// <summary>
        /// If {Test} is used as a value for the {FieldType} setting, the internal {Test} method will be used. It can also be executed with ExecuteTask from Server Gui
        /// </summary>
        Dictionary<string, string> DefaultSettings { get; }

        /// <summary>
        /// Test method
        /// </summary>
        string Test();


        void Publish(int channelId);

        void UnPublish(int channelId);

        void Synchronize(int channelId);

        void ChannelEntityAdded(int channelId, int entityId);

        /// <summary>
        /// The data string carries extra update detail as a raw string; its format is not fixed by
        /// this contract.
        /// </summary>
        void ChannelEntityUpdated(int channelId, int entityId, string data);

        /// <summary>
        /// Passes the whole deleted entity rather than an id, since the id may no longer resolve
        /// after deletion.
        /// </summary>
        void ChannelEntityDeleted(int channelId, Entity deletedEntity);

        void ChannelEntityFieldSetUpdated(int channelId, int entityId, string fieldSetId);
        
        void ChannelEntitySpecificationFieldAdded(int channelId, int entityId, string fieldName);

        void ChannelEntitySpecificationFieldUpdated(int channelId, int entityId, string fieldName);

        /// <summary>
        /// The link entity id is null when the link carries no link entity.
        /// </summary>
        void ChannelLinkAdded(int channelId, int sourceEntityId, int targetEntityId, string linkTypeId, int? linkEntityId);

        void ChannelLinkDeleted(int channelId, int sourceEntityId, int targetEntityId, string linkTypeId, int? linkEntityId);

        void ChannelLinkUpdated(int channelId, int sourceEntityId, int targetEntityId, string linkTypeId, int? linkEntityId);
        
        void AssortmentCopiedInChannel(int channelId, int assortmentId, int targetId, string targetType);
    }
}
