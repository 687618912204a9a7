/*
 * A per-group completeness result as a data contract: the group's id and localized name, its sort
 * order, a Complete flag and one detail for each rule.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class CompletenessDetail
	{
		[DataMember]
		public int GroupId { get; set; }

		[DataMember]
		public LocaleString GroupName { get; set; }

		[DataMember]
		public int SortOrder { get; set; }

		[DataMember]
		public bool Complete { get; set; }

		[DataMember]
		public List<CompletenessRuleDetail> Rules { get; set; }
	}
}
