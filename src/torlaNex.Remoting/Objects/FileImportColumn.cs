/*
 * Maps one column name of an imported file to a field type and language, with a nullable flag that
 * can leave the specification status unset.
 */
namespace torlaNex.Remoting.Objects
{
	public class FileImportColumn
	{
		public string ColumnName { get; set; }
		public string FieldTypeId { get; set; }
		public string LanguageCode { get; set; }
		public string SpecificationFieldTypeId { get; set; }
		public string SpecificationLanguageCode { get; set; }
		public bool? IsSpecificationField { get; set; }
	}
}
