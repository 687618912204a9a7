/*
 * Names a view over an entity type's fields, listing the member field types by id; the list starts
 * empty and ToString falls back to the default type name when Id is blank.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class FieldView
	{
		public FieldView()
		{
			this.FieldTypes = new List<string>();
		}

		[DataMember]
		public string Id { get; set; }

		[DataMember]
		public LocaleString Name { get; set; }

		[DataMember]
		public LocaleString Description { get; set; }

		[DataMember]
		public string EntityTypeId { get; set; }

		[DataMember]
		public List<string> FieldTypes { get; set; }

		public override string ToString()
		{
			if (string.IsNullOrWhiteSpace(this.Id))
			{
				return base.ToString();
			}
			return this.Id;
		}
	}
}
