using System.Collections.Generic;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for plug-ins told when an entity moves between segments.
    /// </summary>
    public interface ISegmentationListener
    {
        // The torlaNex context object holding objects specific for this extension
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
        /// Passes the previous segment value; the current one is read from the entity.
        /// </summary>
        void EntitySegmentationChanged(int entityId, int previousSegementationValue);
    }
}
