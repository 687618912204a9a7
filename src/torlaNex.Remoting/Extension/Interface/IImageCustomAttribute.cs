using System;
using System.Collections.Generic;
using torlaNex.Remoting.Log;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for a print attribute whose image value is computed per entity and edition.
    /// </summary>
    public interface IImageCustomAttribute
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

        /// <summary>
        /// The preview and high resolution flags let one call serve both draft and final output.
        /// </summary>
        ImageAttributeValue GetAttributeValue(int entityId, long editionId, bool preview, string path, bool isHighRes, string resourceType);

        /// <summary>
        /// Timestamp of the value, so a caller can tell whether a cached image is still current.
        /// </summary>
        DateTime GetTimeStamp(int entityId, long editionId, string path);
    }
}
