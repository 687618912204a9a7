using System;
using System.Runtime.Serialization;


namespace torlaNex.Remoting.Dto
{
    /// <summary>
    /// Data class holding data for a Model LinkType.  
    /// </summary>
	[DataContract]
	[Serializable]
	public class DtoLinkType
	{
        /// <summary>
        /// Gets or sets the unique Id for this Link Type.
        /// </summary>
		[DataMember]
		public string Id { get; set; }

        /// <summary>
        /// Gets or sets the EntityType for the Source Entity in this LinkType.
        /// </summary>
		[DataMember]
		public string SourceEntityTypeId { get; set; }

        /// <summary>
        /// Gets or sets the displayable Name in all locales on the Source Entity.
        /// </summary>
		[DataMember]
		public DtoLocaleString SourceName { get; set; }

        /// <summary>
        /// Gets or sets the EntityType for the Target Entity in this LinkType.
        /// </summary>
		[DataMember]
		public string TargetEntityTypeId { get; set; }

        /// <summary>
        /// Gets or sets the displayable Name in all locales on the Target Entity.
        /// </summary>
		[DataMember]
		public DtoLocaleString TargetName { get; set; }

        /// <summary>
        /// Gets or sets the EntityType for the Link Entity in this LinkType.
        /// </summary>
		[DataMember]
		public string LinkEntityTypeId { get; set; }

        /// <summary>
        /// Gets or sets the default sort order for this Linktype
        /// </summary>
		[DataMember]
		public int Index { get; set; }
	}
}
