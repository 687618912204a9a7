/*
 * Log severity levels, numbered from 0 for Error up to 4 for Verbose.
 */
namespace torlaNex.Remoting.Log
{
    public enum LogLevel
    {
        Error = 0,
        Warning = 1,
        Information = 2,
        Debug = 3,
        Verbose = 4
    }
}
