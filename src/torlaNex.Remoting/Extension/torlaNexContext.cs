using System.Collections.Generic;
using torlaNex.Remoting.Log;

namespace torlaNex.Remoting.Extension
{
    /// <summary>
    /// What the server hands to an extension it loads: its id, its settings, a manager for the
    /// services and a log.
    /// </summary>
    public class torlaNexContext
    {
        public string ExtensionId { get; set; }

        public Dictionary<string, string> Settings { get; set; }

        public ItorlaNexManager ExtensionManager { get; set; }

        public IExtensionLog Logger { get; set; }

        public void Log(LogLevel level, string message)
        {
            this.Logger.Log(level, message);
        }
    }
}
