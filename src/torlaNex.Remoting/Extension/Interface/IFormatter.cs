using System.Collections.Generic;
using torlaNex.Remoting.Log;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for a print formatter that rewrites an attribute according to a named pattern.
    /// </summary>
    public interface IFormatter
    {
        torlaNexContext Context { get; set; }

        /// <summary>
        /// If {Test} is used as a value for the {FieldType} setting, the internal {Test} method will be used. It can also be executed with ExecuteTask from Server Gui
        /// </summary>
        Dictionary<string, string> DefaultSettings { get; }

        string DisplayName { get; }

        string Description { get; }

        /// <summary>
        /// Maps pattern names to patterns; the names are bound by the character rule below.
        /// </summary>
        Dictionary<string, string> Patterns { get; }

        /// <summary>
        /// Test method
        /// </summary>
        string Test();

        // PATTERN NAME KEY MUST NOT CONTAIN any of the following characters %, [, ], (, ), {, }

        Attribute Format(Attribute attribute, string pattern);
    }
}
