using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
    /// <summary>
    /// Data Transfer Type that holds information about a SpecificationFieldType from the Model.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
	
	public class DtoSpecificationFieldType
	{
        /// <summary>
        /// Gets or sets the ID for this SpecificationFieldType
        /// </summary>
        [DataMember]
		public string Id { get; set; }

        /// <summary>
        /// Gets or sets the Entity Id of the "owner" of this Specification Field
        /// </summary>
        [DataMember]
		public int OwnerEntityId { get; set; }

        /// <summary>
        /// Gets or sets the Specification Entity Id to which this Specification Field should be attached
        /// </summary>
        [DataMember]
        public int EntityId { get; set; }

        /// <summary>
        /// Gets or sets the Name for this Field Type in all supported locales.
        /// </summary>
        [DataMember]
		public DtoLocaleString Name { get; set; }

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
        /// Gets or sets the ordering for this SpecificationFieldType.
        /// </summary>
        [DataMember]
		public int Index { get; set; }

        /// <summary>
        /// Gets or sets the SpecificationFieldTypeCategory that this SpecificationFieldType belongs to.
        /// </summary>
        [DataMember]
		public string CategoryId { get; set; }

        /// <summary>
        /// Gets or sets the default value that any new SpecificationField should get upon creation.
        /// </summary>
        [DataMember]
		public string DefaultValue { get; set; }

        /// <summary>
        /// Gets or sets Id for Controlled Vocabulary list.
        /// </summary>
        [DataMember]
		public string CVLId { get; set; }

        /// <summary>
        /// Gets or sets the format for this field. 
        /// </summary>
        /// <remarks>
        /// Format is required for Double values and optional if the field is used as a formalized attrubute. 
        /// The string format is in the standard, see http://msdn.microsoft.com/en-us/library/txafckwd.aspx.
        /// </remarks>
        [DataMember]
		public string Format { get; set; }

        /// <summary>
        /// Gets or sets if multivalue is enabled.
        /// </summary>
        [DataMember]
		public bool Multivalue { get; set; }

        /// <summary>
        /// Gets or sets if fieldtype is disabled. If disabled it shouldn't be shown in default displays etc.
        /// </summary>
        [DataMember]
        public bool Disabled { get; set; }

        /// <summary>
        /// Gets or sets Unit
        /// </summary>
        [DataMember]
		public string Unit { get; set; }

        /// <summary>
        /// Gets or sets AdditionalData element, for internal use only.
        /// </summary>
        [DataMember]
        public string AdditionalData { get; set; }
	}
}
