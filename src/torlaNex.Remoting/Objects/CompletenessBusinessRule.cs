/*
 * A completeness rule as a data contract: a localized name, an integer weight and sort order, a
 * Type string, its settings, and a list of group ids.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class CompletenessBusinessRule
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public LocaleString Name { get; set; }

		[DataMember]
		public int Weight { get; set; }

		[DataMember]
		public int SortOrder { get; set; }

		[DataMember]
		public string Type { get; set; }

		[DataMember]
		public List<CompletenessRuleSetting> RuleSettings { get; set; }

		[DataMember]
		public List<int> GroupIds { get; set; }
	}
}
