/*
 * Role data carried over remoting; DtoUserExtensions converts it to and from Objects.Role.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
	[DataContract]
	[Serializable]
	public class DtoRole
	{
		[DataMember]
		public int Id { get; set; }
		[DataMember]
		public string Name { get; set; }
		[DataMember]
		public string Description { get; set; }
		/// <summary>
		/// Starts empty when constructed; the mappers still guard against null.
		/// </summary>
		[DataMember]
		public List<DtoPermission> Permissions { get; set; } = new List<DtoPermission>();
	}
}
