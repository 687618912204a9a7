/*
 * A per-rule completeness result as a data contract: the rule id, a localized name, a sort order
 * and a Complete flag.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class CompletenessRuleDetail
	{
		[DataMember]
		public int RuleId { get; set; }

		[DataMember]
		public LocaleString RuleName { get; set; }

		[DataMember]
		public int SortOrder { get; set; }

		[DataMember]
		public bool Complete { get; set; }
	}
}
