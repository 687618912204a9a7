/*
 * A completeness group data contract with a name, weight and sort order; it lists its rules by id
 * and refers back to its definition by id.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class CompletenessGroup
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
		public List<int> RuleIds { get; set; }

		[DataMember]
		public int CompletenessDefinitionId { get; set; }
	}
}
