/*
 * A task category data contract: an id string, a Total count and a list of Entity objects.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class TaskCategory
	{
		[DataMember]
		public string TaskCategoryId { get; set; }

		[DataMember]
		public int Total { get; set; }

		[DataMember]
		public List<Entity> Entities { get; set; }
	}
}
