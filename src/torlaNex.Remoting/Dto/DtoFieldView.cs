using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
	/// <summary>
	/// Data class holding data for a view given a Filtered View of FieldTypes in a Entity.
	/// </summary>
	[DataContract]
	[Serializable]
	public class DtoFieldView
	{
		/// <summary>
		/// Gets and Sets the Unique Id for this view.
		/// </summary>
		[DataMember]
		public string Id { get; set; }

		/// <summary>
		/// Gets and Sets The Name of This View in all Locaes.
		/// </summary>
		[DataMember]
		public DtoLocaleString Name { get; set; }

		/// <summary>
		/// Gets and sets the Description for this view in all locales.
		/// </summary>
		[DataMember]
		public DtoLocaleString Description { get; set; }

		/// <summary>
		/// Gets and Sets the EntityType that this view is intended for.
		/// </summary>
		[DataMember]
		public string EntityTypeId { get; set; }

		/// <summary>
		/// Gets and Sets the List of FieldTypes that belongs to this view.
		/// </summary>
		[DataMember]
		public List<string> FieldTypes { get; set; }
	}
}
