using System.Collections.Generic;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for plug-ins told when completeness rules, groups or whole entities change between
    /// complete and incomplete.
    /// </summary>
    public interface ICompletenessListener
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
        /// Ids go from definition to group to rule, so a rule is identified only by all three
        /// together.
        /// </summary>
        void CompletenessRuleComplete(int entityId, int definitionId, int groupId, int ruleId);

        void CompletenessRuleIncomplete(int entityId, int definitionId, int groupId, int ruleId);

        void CompletenessGroupComplete(int entityId, int definitionId, int groupId);

        void CompletenessGroupIncomplete(int entityId, int definitionId, int groupId);

        void EntityComplete(int entityId);

        void EntityIncomplete(int entityId);
    }
}
