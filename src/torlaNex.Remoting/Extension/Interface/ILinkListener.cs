using System.Collections.Generic;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for plug-ins notified of link changes between a source and a target entity.
    /// </summary>
    public interface ILinkListener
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

        /// <summary>
        /// The link entity id is null when the link carries no link entity.
        /// </summary>
        void LinkCreated(int linkId, int sourceId, int targetId, string linkTypeId, int? linkEntityId);
        
        void LinkUpdated(int linkId, int sourceId, int targetId, string linkTypeId, int? linkEntityId);

        void LinkDeleted(int linkId, int sourceId, int targetId, string linkTypeId, int? linkEntityId);

        /// <summary>
        /// Activation and inactivation are reported apart from updates to the link.
        /// </summary>
        void LinkActivated(int linkId, int sourceId, int targetId, string linkTypeId, int? linkEntityId);

        void LinkInactivated(int linkId, int sourceId, int targetId, string linkTypeId, int? linkEntityId);
    }
}
