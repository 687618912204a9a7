/*
 * An exception type that carries only the message it is given.
 */
using System;

namespace torlaNex.Remoting.Exceptions
{
    public class CancelledOperationException : Exception
    {
        public CancelledOperationException(string message) : base(message)
        {
        }
    }
}
