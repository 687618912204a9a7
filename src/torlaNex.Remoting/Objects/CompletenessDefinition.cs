/*
 * A completeness definition data contract, tied to one entity type by its id string and listing
 * its group ids.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class CompletenessDefinition
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public LocaleString Name { get; set; }

		[DataMember]
		public string EntityTypeId { get; set; }

		[DataMember]
		public List<int> GroupIds { get; set; }
	}
}
