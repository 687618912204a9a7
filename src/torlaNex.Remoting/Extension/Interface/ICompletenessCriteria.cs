using System.Collections.Generic;
using torlaNex.Remoting.Extension;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for a custom completeness rule that scores an entity against configured settings.
    /// </summary>
    public interface ICompletenessCriteria
    {
        torlaNexContext Context { get; set; }

        /// <summary>
        /// If {Test} is used as a value for the {FieldType} setting, the internal {Test} method will be used. It can also be executed with ExecuteTask from Server Gui
        /// </summary>
        Dictionary<string, string> DefaultSettings { get; }

        /// <summary>
        /// Display name presented for Rule setting
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Keys the rule expects in its settings, used to build the Rule setting form.
        /// </summary>
        List<string> SettingsKeys { get; }


        /// <summary>
        /// Test method
        /// </summary>
        string Test();

        /// <summary>
        /// Getting completeness criteria percentage '0-100' 
        /// </summary>
        int GetCriteriaCompletenessPercentage(int entityId, List<CompletenessRuleSetting> settings);
    }
}
