using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
	/// <summary>
	/// Data class holding data for a Unit in the Model
	/// </summary>
	[DataContract]
	[Serializable]
	public class DtoUnit
	{
		/// <summary>
		/// Gets and Sets the unique Id for this Unit.
		/// </summary>
		[DataMember]
		public int Id { get; set; }

		/// <summary>
		/// Gets and Sets the name for this Unit in All Locales.
		/// </summary>
		[DataMember]
		public DtoLocaleString Name { get; set; }
	}
}
