using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace torlaNex.Remoting.Dto
{
	/// <summary>
	/// Data Transfer Type that holds information about a FieldType from the Model.
	/// </summary>
	[DataContract]
	[Serializable]
	public class DtoFieldType
	{
		/// <summary>
		/// Gets or sets the ID for this Field Type
		/// </summary>
		[DataMember]
		public string Id { get; set; }

		/// <summary>
		/// Gets or sets the Name for this Field Type in all supported locales.
		/// </summary>
		[DataMember]
		public DtoLocaleString Name { get; set; }

		/// <summary>
		/// Gets or sets the Desciption for this Field Type in all Supported Locales
		/// </summary>
		[DataMember]
		public DtoLocaleString Description { get; set; }

		/// <summary>
		/// Gets or sets the EntityType that this Field Type is valid for.
		/// </summary>
		[DataMember]
		public string EntityTypeId { get; set; }

		/// <summary>
		/// Gets or sets the full Runtime type name that this Field Type is supposed to use. Ex System.String
		/// </summary>
		[DataMember]
		public string DataType { get; set; }

		/// <summary>
		/// Gets or sets if this Field must have a value or not.
		/// </summary>
		[DataMember]
		public bool Mandatory { get; set; }

		/// <summary>
		/// Gets or sets if this Field must have a unique value or not.
		/// </summary>
		[DataMember]
		public bool Unique { get; set; }

		/// <summary>
		/// Gets or sets the ordering for this FieldType.
		/// </summary>
		[DataMember]
		public int Index { get; set; }

		/// <summary>
		/// Gets or sets the FieldTypeCategory that this FieldType belongs to.
		/// </summary>
		[DataMember]
		public string CategoryId { get; set; }

		/// <summary>
		/// Gets or sets the default value that any new Field should get upon creation.
		/// </summary>
		[DataMember]
		public string DefaultValue { get; set; }

		/// <summary>
		/// Gets or sets a List of the Units that thi Field Type has in this order.
		/// </summary>
		[DataMember]
		public List<DtoUnit> Units { get; set; }

		/// <summary>
		/// Gets or sets if the FieldType is hidden.
		/// </summary>
		[DataMember]
		public bool Hidden { get; set; }

		/// <summary>
		/// Gets or sets if the FieldType is shown but not editable.
		/// </summary>
		[DataMember]
		public bool ReadOnly { get; set; }

		/// <summary>
		/// Gets or sets if the FieldType is a display name field.
		/// </summary>
		[DataMember] 
		public bool IsDisplayName { get; set; }

		/// <summary>
		/// Gets or sets if the FieldType is a display description field.
		/// </summary>
		[DataMember]
		public bool IsDisplayDescription { get; set; }

		/// <summary>
		/// Gets or sets misc settings for FieldType.
		/// </summary>
		[DataMember]
		public Dictionary<string, string> Settings { get; set; }

		/// <summary>
		/// Gets or sets if the field will be exluded from Default View
		/// </summary>
		[DataMember]
		public bool ExcludeFromDefaultView { get; set; }

		/// <summary>
		/// Gets or sets Id for Controlled Vocabulary list.
		/// </summary>
		[DataMember]
		public string CVLId { get; set; }

		/// <summary>
		/// Gets or sets if multivalue is enabled.
		/// </summary>
		[DataMember]
		public bool Multivalue { get; set; }

		/// <summary>
		/// Gets or sets if change tracking should be enabled for this field.
		/// </summary>
		[DataMember]
		public bool TrackChanges { get; set; }

		/// <summary>
		/// Gets or sets if the field should support using expressions as template wildcards in export templates.
		/// </summary>
		[DataMember]
		public bool ExpressionSupport { get; set; }
	}
}
