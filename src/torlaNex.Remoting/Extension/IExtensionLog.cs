/*
 * Contract for writing a log message at a level, optionally with an exception.
 */
using torlaNex.Remoting.Log;

namespace torlaNex.Remoting.Extension
{
    public interface IExtensionLog
    {        
        void Log(LogLevel level, string message);

        void Log(LogLevel level, string message, System.Exception ex);
    }
}
