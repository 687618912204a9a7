using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for hooks called before entity and link changes are saved, able to cancel them.
    /// </summary>
    public interface IServerExtension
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

        /// <summary>
        /// Setting cancellation on the argument stops the add; the same applies to each hook below.
        /// </summary>
        void OnAdd(Entity entity, CancelUpdateArgument arg);

        void OnUpdate(Entity entity, CancelUpdateArgument arg);

        void OnDelete(Entity entity, CancelUpdateArgument arg);

        void OnLink(Link link, CancelUpdateArgument arg);

        void OnLinkUpdate(Link link, CancelUpdateArgument arg);

        void OnUnlink(Link link, CancelUpdateArgument arg);

        /// <summary>
        /// Called before a new version of the entity is created, and can block it.
        /// </summary>
        void OnCreateVersion(Entity entity, CancelUpdateArgument arg);

        void OnLock(Entity entity, CancelUpdateArgument arg);

        void OnUnlock(Entity entity, CancelUpdateArgument arg);
    }
}
