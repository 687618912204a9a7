using System.Collections.Generic;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for a value list whose values are supplied by the extension instead of stored
    /// lists.
    /// </summary>
    public interface ICustomValueList
    {
        torlaNexContext Context { get; set; }

        /// <summary>
        /// The list for which the extension is running
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// If {Test} is used as a value for the {FieldType} setting, the internal {Test} method will be used. It can also be executed with ExecuteTask from Server Gui
        /// </summary>
        Dictionary<string, string> DefaultSettings { get; }

        /// <summary>
        /// Test method
        /// </summary>
        string Test();

        /// <summary>
        /// Returns the single value for a key within the list named by Id.
        /// </summary>
        torlaNex.Remoting.Objects.CVLValue GetCVLValueByKey(string key);

        List<torlaNex.Remoting.Objects.CVLValue> GetAllCVLValues();
    }
}
