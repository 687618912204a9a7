using System.Collections.Generic;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for extensions that turn exported data into a delivered syndication.
    /// </summary>
    public interface ISyndicationExtension
    {
        torlaNexContext Context { get; set; }

        /// <summary>
        /// If {Test} is used as a value for the {FieldType} setting, the internal {Test} method will be used. It can also be executed with ExecuteTask from Server Gui
        /// </summary>
        Dictionary<string, string> DefaultSettings { get; }

        SyndicateResult Syndicate(string torlaNexData);

        /// <summary>
        /// The delivery method is a flags value, so one call may ask for several transports at
        /// once.
        /// </summary>
        SyndicateResult Syndicate(string torlaNexData, SyndicateDeliveryMethod deliveryMethod);

        /// <summary>
        /// Test method
        /// </summary>
        string Test();
    }
}
