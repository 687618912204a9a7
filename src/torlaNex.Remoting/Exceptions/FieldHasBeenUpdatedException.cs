/*
 * An exception type that carries only the message it is given.
 */
using System;

namespace torlaNex.Remoting.Exceptions
{
    public class FieldHasBeenUpdatedException : Exception
    {
        public FieldHasBeenUpdatedException(string message) : base(message)
        {
        }
    }
}
