using System;

namespace torlaNex.Remoting.Exceptions
{
    public class PersistanceException : Exception
    {
        public PersistanceException(string message) : base(message)
        {
        }

        public PersistanceException(string message, string serverStackTrace) : base(message)
        {
            this.ServerStackTrace = serverStackTrace;
        }

        /// <summary>
        /// Gets the stack trace that the server sent with the fault.
        /// </summary>
        public string ServerStackTrace { get; }
    }
}
