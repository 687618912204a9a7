/*
 * A data contract for a CVL that holds only its Id.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class CVL
	{
		[DataMember]
		public string Id { get; set; }
	}
}
