/*
 * Records one stored revision of a single field: the entity and field type, the revision number,
 * when and by whom it changed, and its data as text with a language.
 */
using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class FieldRevision
	{
		#region Public properties

		[DataMember]
		public int EntityId { get; set; }

		[DataMember]
		public string FieldTypeId { get; set; }

		[DataMember]
		public int Revision { get; set; }

		[DataMember]
		public DateTime LastModified { get; set; }

		[DataMember]
		public string LastModifiedBy { get; set; }

		[DataMember]
		public string Data { get; set; }

		[DataMember]
		public string Language { get; set; }

		#endregion
	}
}
