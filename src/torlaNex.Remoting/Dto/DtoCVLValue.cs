/*
 * The wire form of a CVL value, read and written as a data contract with the same members as
 * CVLValue. KnownType lets the object-typed Value carry a DtoLocaleString.
 */
using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
	[Serializable]
	[DataContract]
	[KnownType(typeof(DtoLocaleString))]
	public class DtoCVLValue
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string CVLId { get; set; }

		[DataMember]
		public string Key { get; set; }

		[DataMember]
		public object Value { get; set; }

		[DataMember]
		public int Index { get; set; }

		[DataMember]
		public string ParentKey { get; set; }

		[DataMember]
		public DateTime DateCreated { get; set; }

		[DataMember]
		public DateTime LastModified { get; set; }

		[DataMember]
		public bool Deactivated { get; set; }
	}
}
