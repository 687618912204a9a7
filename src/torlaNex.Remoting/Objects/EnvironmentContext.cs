/*
 * Names the customer, environment and stack a call runs in, marked for both [Serializable] and
 * data contract serialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[Serializable]
	[DataContract]
	public class EnvironmentContext
	{
		[DataMember]
		public string CustomerSafeName { get; set; }

        [DataMember]
        public string EnvironmentSafeName { get; set; }

		[DataMember]
		public string Stack { get; set; }
	}
}
