using System.Collections.Generic;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for plug-ins that take inbound files by name and content.
    /// </summary>
    public interface IInboundFileExtension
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

        string Add(string filename, byte[] bytes);

        string Update(string filename, byte[] bytes);

        /// <summary>
        /// Delete receives only the file name, since there is no content to pass.
        /// </summary>
        string Delete(string filename);
    }
}
