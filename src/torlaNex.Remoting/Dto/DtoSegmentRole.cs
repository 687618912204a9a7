using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
	/// <summary>
	/// Data class holding data for a ASegmentRole in the Scheduler module.
	/// </summary>
	[DataContract]
	[Serializable]
	public class DtoSegmentRole
	{
		/// <summary>
		/// Role and Segment may arrive null; the segment role mappers map a null one to null.
		/// </summary>
		[DataMember]
		public DtoRole Role { get; set; }

		[DataMember]
		public DtoSegment Segment { get; set; }
	}
}
