/*
 * Describes one column of an imported file and how it maps to a field type and language, and for
 * specification columns to a specification field type and language.
 */
using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	[KnownType(typeof(LocaleString))]
	[KnownType(typeof(String))]
	public class FileImportColModel
	{
		[DataMember]
		public string Id { get; set; }

		[DataMember]
		public string ColumnName { get; set; }

		[DataMember]
		public bool IsEmpty { get; set; }

		[DataMember]
		public bool IsSystemColumn { get; set; }

		[DataMember]
		public string FieldTypeId { get; set; }

		[DataMember]
		public string FieldTypeName { get; set; }

		[DataMember]
		public bool Localized { get; set; }

		[DataMember]
		public bool Hidden { get; set; }

		[DataMember]
		public string LanguageCode { get; set; }

		[DataMember]
		public string SpecificationFieldTypeId { get; set; }

		[DataMember]
		public string SpecificationFieldTypeName { get; set; }

		[DataMember]
		public bool SpecificationLocalized { get; set; }

		[DataMember]
		public string SpecificationLanguageCode { get; set; }

		[DataMember]
		public bool IsSpecificationField { get; set; }

		/// <summary>
		/// Falls back to the default type name only when ColumnName is null or empty; a whitespace
		/// name is returned as is.
		/// </summary>
		public override string ToString()
		{
			if (string.IsNullOrEmpty(this.ColumnName))
			{
				return base.ToString();
			}
			return this.ColumnName;
		}
	}
}
