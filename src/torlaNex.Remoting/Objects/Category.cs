/*
 * A category data contract whose Name is a LocaleString, unlike DtoCategory's plain string.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class Category
	{
		[DataMember]
		public string Id { get; set; }

		[DataMember]
		public int Index { get; set; }

		[DataMember]
		public LocaleString Name { get; set; }
	}
}
