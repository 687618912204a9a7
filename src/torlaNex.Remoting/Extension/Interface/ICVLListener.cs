using System.Collections.Generic;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for plug-ins notified when values in a value list change, keyed by list id and
    /// value key.
    /// </summary>
    public interface ICVLListener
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

        void CVLValueCreated(string cvlId, string cvlValueKey);

        void CVLValueUpdated(string cvlId, string cvlValueKey);

        void CVLValueDeleted(string cvlId, string cvlValueKey);

        /// <summary>
        /// Raised once for a whole list, so the value keys are not passed one by one.
        /// </summary>
        void CVLValueDeletedAll(string cvlId);
    }
}
