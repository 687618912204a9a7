/*
 * This is the library's own type, not System.Security.SecurityException, and it carries only a
 * message.
 */
using System;

namespace torlaNex.Remoting.Exceptions
{
    public class SecurityException : Exception
    {
        public SecurityException(string message) : base(message)
        {
        }
    }
}
