using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
	/// <summary>
	/// Data class holding data for a Phrase in the in-client.
	/// </summary>
	[DataContract]
	[Serializable]
	public class DtoUIPhrase
	{
		/// <summary>
		/// Gets and Sets the unique Id for this Phrase.
		/// </summary>
		[DataMember]
		public string Id { get; set; }

		/// <summary>
		/// Gets and Sets the value of this Phrase in all Locales.
		/// </summary>
		[DataMember]
		public DtoLocaleString Value { get; set; }
	}
}
