using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
	/// <summary>
	/// Data class holding data for a Template.
	/// </summary>
	[DataContract]
	public class DtoHtmlTemplate
	{
		/// <summary>
		/// Gets and Sets the unique Id of this Template.
		/// </summary>
		[DataMember]
		public int Id { get; set; }

		/// <summary>
		/// Gets and Sets the Name of this Template.
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// Gets and Sets the Name of this Template in all Locae.
		/// </summary>
		[DataMember]
		public DtoLocaleString LocalizedName { get; set; }

		/// <summary>
		/// Gets and Sets the type of this Template. Value can be Entity or SpecificationField
		/// </summary>
		[DataMember]
		public string TemplateType { get; set; }

		/// <summary>
		/// Gets and Sets the content of this Template
		/// </summary>
		[DataMember]
		public string Content { get; set; }

		/// <summary>
		/// Gets and sets additional properties for this Template
		/// </summary>
		[DataMember]
		public string Properties { get; set; }
	}
}
