using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
    /// <summary>
    /// Data class holding data for a single Link between 2 entities
    /// </summary>
    [DataContract]
    [Serializable]
    public class DtoLink
    {
        /// <summary>
        /// Gets or sets the Id for this Link
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets LinkTypeId for this Link
        /// </summary>
        [DataMember]
        public string LinkTypeId { get; set; }

        /// <summary>
        /// Gets or sets the Source Entity for this Link.
        /// </summary>
        [DataMember]
        public DtoEntity Source { get; set; }

        /// <summary>
        /// Gets or sets the Target Entity for this Link.
        /// </summary>
        [DataMember]
        public DtoEntity Target { get; set; }

        /// <summary>
        /// Gets or sets the LinkEntity for this Link (Used for complex Links).
        /// </summary>
        [DataMember]
        public DtoEntity LinkEntity { get; set; }
        
        /// <summary>
        /// Gets or sets the sort order for this Link on the Source Entity. 
        /// </summary>
        [DataMember]
        public int Index { get; set; }

        /// <summary>
        /// Gets or sets the sort order for this Link on the Target Entity. 
        /// </summary>
        [DataMember]
        public int LinkTypeIndex { get; set; }

        /// <summary>
        /// Gets or sets if the Link is considered inactive.
        /// </summary>
        [DataMember]
        public bool Inactive { get; set; }

        /// <summary>
        /// Gets or sets the last modified date for this link.
        /// </summary>
        [DataMember]
        public DateTime LastModified { get; set; }
    }
}
