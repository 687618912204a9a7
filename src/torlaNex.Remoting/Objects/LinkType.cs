/*
 * Describes a kind of link: the entity types at each end and of the link entity, a localized name
 * for each end, and a sort Index. ToString shows Id, or the type name when Id is blank.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class LinkType
	{
		[DataMember]
		public string Id { get; set; }

		[DataMember]
		public string SourceEntityTypeId { get; set; }

		[DataMember]
		public LocaleString SourceName { get; set; }

		[DataMember]
		public string TargetEntityTypeId { get; set; }

		[DataMember]
		public LocaleString TargetName { get; set; }

		[DataMember]
		public string LinkEntityTypeId { get; set; }

		[DataMember]
		public int Index { get; set; }

		public override string ToString()
		{
			if (string.IsNullOrWhiteSpace(Id))
			{
				return base.ToString();
			}

			return Id;
		}
	}
}
