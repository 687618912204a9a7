using System.Collections.Generic;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for plug-ins notified of entity lifecycle, locking, field set, comment and
    /// specification changes.
    /// </summary>
    public interface IEntityListener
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

        void EntityCreated(int entityId);

        /// <summary>
        /// Only the names of the changed fields are passed, not their values.
        /// </summary>
        void EntityUpdated(int entityId, string[] fields);

        /// <summary>
        /// Passes the full entity since it no longer exists to be loaded by id.
        /// </summary>
        void EntityDeleted(Entity deletedEntity);

        void EntityLocked(int entityId);

        void EntityUnlocked(int entityId);

        void EntityFieldSetUpdated(int entityId, string fieldSetId);

        void EntityCommentAdded(int entityId, int commentId);

        void EntitySpecificationFieldAdded(int entityId, string fieldName);

        void EntitySpecificationFieldUpdated(int entityId, string fieldName);
    }
}
