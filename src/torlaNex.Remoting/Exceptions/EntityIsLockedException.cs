/*
 * Its message is "Entity is locked by " followed by the user name passed in.
 */
using System;

namespace torlaNex.Remoting.Exceptions
{
    public class EntityIsLockedException : Exception
    {
        public EntityIsLockedException(string username) : base("Entity is locked by " + username)
        {
        }
    }
}
