using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
	/// <summary>
	/// Data class holding data for a value in runtime data to be sent over Remoting.  
	/// </summary>
	[KnownType(typeof(string))]
	[KnownType(typeof(DtoLocaleString))]
	public class DtoFieldValue
	{
		/// <summary>
		/// Gets or Sets the value of the Field.
		/// </summary>
		[DataMember]
		public Object Data { get; set; }
	}
}
