using System.Collections.Generic;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for plug-ins that take inbound data as strings for add, update and delete.
    /// </summary>
    public interface IInboundDataExtension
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
        /// Each call returns a string result for the host to report back to the sender.
        /// </summary>
        string Add(string value);

        string Update(string value);

        string Delete(string value);
    }
}
