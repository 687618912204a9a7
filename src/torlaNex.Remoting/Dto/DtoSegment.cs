using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
	/// <summary>
	/// Data class holding data for a Segment in the Scheduler module.
	/// </summary>
	[DataContract]
	[Serializable]
	public class DtoSegment
	{
		/// <summary>
		/// Gets and Sets the Unique Id for this Segment.
		/// </summary>
		[DataMember] 
		public int Id { get; set; }

		/// <summary>
		/// Gets and Sets the Name of this Segment.
		/// </summary>
		[DataMember] 
		public string Name { get; set; }

		/// <summary>
		/// Gets and Sets the description of this Segment.
		/// </summary>
		[DataMember]
		public string Description { get; set; }
	}
}
