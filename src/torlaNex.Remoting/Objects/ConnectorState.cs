/*
 * A connector state data contract: an integer id, the connector's id string, a Data string, and
 * created and modified times.
 */
using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class ConnectorState
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string ConnectorId { get; set; }

		[DataMember]
		public string Data { get; set; }

		[DataMember]
		public DateTime Created { get; set; }

		[DataMember]
		public DateTime Modified { get; set; }
	}
}
