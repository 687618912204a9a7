using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
	/// <summary>
	/// Data class holding data for a Permission the Scheduler module.
	/// </summary>
	[DataContract]
	[Serializable]
	public class DtoPermission
	{
		/// <summary>
		/// Gets and Sets the Unique Id for this Permission.
		/// </summary>
		[DataMember]
		public int Id { get; set; }

		/// <summary>
		/// Gets and Sets the Name of this Permission.
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// Gets and Set the Description of this Permission.
		/// </summary>
		[DataMember]
		public string Description { get; set; }
	}
}
