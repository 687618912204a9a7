using System.Collections.Generic;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for extensions run by the scheduler.
    /// </summary>
    public interface IScheduledExtension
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
        /// The force flag lets a manual run go ahead even where a scheduled run would skip the
        /// work.
        /// </summary>
        void Execute(bool force);
    }
}
