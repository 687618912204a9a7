using System;

namespace torlaNex.Remoting.Exceptions
{
    public class EntityIsLockedException : Exception
    {
        public EntityIsLockedException(string username) : base("Entity is locked by " + username)
        {
            this.Username = username;
        }

        /// <summary>
        /// Gets the name of the user who holds the lock.
        /// </summary>
        public string Username { get; }
    }
}
