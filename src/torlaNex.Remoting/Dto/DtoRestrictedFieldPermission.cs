using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
	/// <summary>
	/// Data class holding data for a Restricted Field permission to be used by the Scheduler Service.
	/// </summary>
	[DataContract]
	[Serializable]
	public class DtoRestrictedFieldPermission
	{
		/// <summary>
		/// Gets and Sets the Unique Id for the restricted field permission.
		/// </summary>
		[DataMember]
		public int Id { get; set; }

		/// <summary>
		/// Gets and Sets the unique Id of the Entity Type for this Restricted Field permission.
		/// </summary>
		[DataMember]
		public string EntityTypeId { get; set; }

		/// <summary>
		/// Gets and Sets the unique Id of the Field Type for this Restricted Field permission.
		/// </summary>
		[DataMember]
		public string FieldTypeId { get; set; }

		/// <summary>
		/// Gets and Sets the unique Id of the Field Type Category for this Restricted Field permission.
		/// </summary>
		[DataMember]
		public string CategoryId { get; set; }

		/// <summary>
		/// Gets and Sets the restriction type for this Restricted Field Permission.
		/// </summary>
		[DataMember]
		public string RestrictionType { get; set; }

		/// <summary>
		/// Gets and Sets the unique Id of the Role this Restricted Field Permission will apply to.
		/// </summary>
		[DataMember]
		public int RoleId { get; set; }
	}
}
