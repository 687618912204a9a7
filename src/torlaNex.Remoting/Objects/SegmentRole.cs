/*
 * Pairs one Role with one Segment as a single data contract.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class SegmentRole
	{
		[DataMember]
		public Role Role { get; set; }

		[DataMember]
		public Segment Segment { get; set; }
	}
}
