/*
 * Carries the settings for one file import across the remoting boundary: the file, the target
 * entity type, the mapped columns, and which of the validation, import, extension and
 * post-processing stages run. The KnownType entries let the serializer accept LocaleString and
 * string values where the declared member type does not name them. FileImportMapping has no
 * contract attributes, so DataContractSerializer does not treat it as a data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Objects
{
    [DataContract]
	[KnownType(typeof(LocaleString))]
	[KnownType(typeof(string))]
    public class FileImportConfigModel
    {
		[DataMember] 
		public string Id { get; set; }

		[DataMember]
		public string Filename { get; set; }

		[DataMember]
		public string FileType { get; set; }

		[DataMember]
		public string EntityTypeId { get; set; }

		[DataMember]
		public List<EntityType> EntityTypes { get; set; }

		[DataMember]
		public List<FieldType> FieldTypes { get; set; }

		[DataMember]
		public List<Language> Languages { get; set; }

		/// <summary>
		/// The five Run flags default to true only for instances built with new.
		/// DataContractSerializer does not run initializers, so a deserialized instance missing
		/// these members reads false.
		/// </summary>
		[DataMember]
		public bool RunValidation { get; set; } = true;

		[DataMember]
		public bool RunImport { get; set; } = true;

		[DataMember]
		public bool RunServerExtensions { get; set; } = true;

		[DataMember]
		public bool RunListenerExtensions { get; set; } = true;

		[DataMember]
		public bool RunPostProcessing { get; set; } = true;

		[DataMember]
		public bool ShowEmptyColumns { get; set; }

		[DataMember]
		public bool ClearEmptyValues { get; set; }

		[DataMember]
		public List<FileImportColModel> Columns { get; set; }

		[DataMember]
		public string MappingName { get; set; }

		[DataMember]
		public int MappingId { get; set; }

		[DataMember]
		public bool HasSpecificationRelation { get; set; }

		[DataMember]
		public int DefaultSegmentId { get; set; }

		[DataMember]
		public string BatchId { get; set; }
	}

    public class FileImportMapping
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string EntityType { get; set; }
		/// <summary>
		/// A mapping may have no specification template, in which case this is null.
		/// </summary>
		public int? SpecificationTemplateId { get; set; }

		public List<FileImportColumn> Columns { get; set; }
	}
}
