namespace torlaNex.Remoting.Dto
{
    /// <summary>
    /// Data class holding data for a Field in a Entity.
    /// </summary>
    public class DtoSpecificationField
    {
        /// <summary>
        /// Gets and sets the Unique ID in DB
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets and sets the Id of the Entity the Specification Field is added to
        /// </summary>
        public int EntityId { get; set; }

        /// <summary>
        /// Gets and sets the FieldType for this Specification. Providing the model meta data for the data class.
        /// </summary>
        public string SpecificationFieldTypeId { get; set; }

        /// <summary>
        /// Gets and sets the id of the Specification Entity this field is added to
        /// </summary>
        public int SpecificationEntityId { get; set; }

        /// <summary>
        /// Gets and sets the Value for this Specification Field.
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// Gets and sets LastModified for this Object.  Providing the dateTime in which this Field was last modified.
        /// </summary>
        public string LastModified { get; set; }

        /// <summary>
        /// Gets and sets if this Field must have a value or not. WARNING: DEPRECATED.
        /// </summary>
        public bool Mandatory { get; set; }

        /// <summary>
        /// Gets or sets the ordering for this FieldType. WARNING: DEPRECATED.
        /// </summary>
        public int Index { get; set; }
    }
}
