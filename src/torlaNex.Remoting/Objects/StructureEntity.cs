/*
 * Places an entity in a channel by both ids and a Path string, which the example program prints.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class StructureEntity
	{
		[DataMember]
		public int EntityId { get; set; }

		[DataMember]
		public int ChannelId { get; set; }

		[DataMember]
		public string Path { get; set; }
	}
}
