/*
 * A task category data contract whose Entities hold DtoEntity wire objects, where TaskCategory
 * holds Entity objects.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using torlaNex.Remoting.Dto;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class DtoTaskCategory
	{
		[DataMember]
		public string TaskCategoryId { get; set; }

		[DataMember]
		public int Total { get; set; }

		[DataMember]
		public List<DtoEntity> Entities { get; set; }
	}
}
