/*
 * An HTML template data contract with an id, a plain and a localized name, a TemplateType string,
 * and its Content and Properties as strings.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class HtmlTemplate
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public LocaleString LocalizedName { get; set; }

		[DataMember]
		public string TemplateType { get; set; }

		[DataMember]
		public string Content { get; set; }

		[DataMember]
		public string Properties { get; set; }
	}
}
