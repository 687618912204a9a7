using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
	/// <summary>
	/// Data class holding data for a single Set of Field belonging to a Entity.
	/// </summary>
	[DataContract]
	[Serializable]
	public class DtoFieldSet
	{
		/// <summary>
		/// Gets and Sets the Unique Id for this Fieldset.
		/// </summary>
		[DataMember]
		public string Id { get; set; }

		/// <summary>
		/// Gets and Sets The Name of This Fieldset in all Locaes.
		/// </summary>
		[DataMember]
		public DtoLocaleString Name { get; set; }

		/// <summary>
		/// Gets and sets the Description for this Fieldset in all locales.
		/// </summary>
		[DataMember]
		public DtoLocaleString Description { get; set; }

		/// <summary>
		/// Gets and Sets the EntityType that this FieldSet is intended for.
		/// </summary>
		[DataMember]
		public string EntityTypeId { get; set; }

		/// <summary>
		/// Gets and Sets the List of FieldTypes that belong to this FieldSet.
		/// </summary>
		[DataMember]
		public List<string> FieldTypes { get; set; }
	}
}
