using System;
using System.Collections.Generic;
using torlaNex.Remoting.Log;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for a print attribute whose text value is computed per entity and edition.
    /// </summary>
    public interface ITextCustomAttribute
    {
        torlaNexContext Context { get; set; }

        /// <summary>
        /// If {Test} is used as a value for the {FieldType} setting, the internal {Test} method will be used. It can also be executed with ExecuteTask from Server Gui
        /// </summary>
        Dictionary<string, string> DefaultSettings { get; }

        string Identifier { get; }

        /// <summary>
        /// Test method
        /// </summary>
        string Test();

        string GetAttributeValue(int entityId, long editionId, string path);

        /// <summary>
        /// Timestamp of the value, so a caller can tell whether a cached text is still current.
        /// </summary>
        DateTime GetTimeStamp(int entity, long edition, string path);
    }
}
