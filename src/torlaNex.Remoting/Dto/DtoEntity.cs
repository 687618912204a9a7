/*
 * Serializable transfer form of an entity, with identity and versioning numbers, audit strings,
 * picture and completeness values, and its fields and links as DTO lists. GetField looks up one
 * field by type id. GetHashCode folds a subset of the header members into one integer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Dto
{
    [Serializable]
    [DataContract]
    public class DtoEntity
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Version { get; set; }

        [DataMember]
        public int ChangeSet { get; set; }

        [DataMember]
        public string EntityTypeId { get; set; }

        /// <summary>
        /// Segment starts as an empty DtoSegment rather than null.
        /// </summary>
        [DataMember]
        public DtoSegment Segment { get; set; } = new DtoSegment();

        [DataMember]
        public string Locked { get; set; }

        [DataMember]
        public string DateCreated { get; set; }

        [DataMember]
        public string CreatedBy { get; set; }

        [DataMember]
        public string ModifiedBy { get; set; }

        [DataMember]
        public string FieldSetId { get; set; }

        [DataMember]
        public string LastModified { get; set; }

        [DataMember]
        public int? MainPictureId { get; set; }

        [DataMember]
        public string MainPictureUrl { get; set; }

        [DataMember]
        public int? Completeness { get; set; }

        [DataMember]
        public LoadLevel LoadLevel { get; set; }

        [DataMember]
        public List<DtoField> Fields { get; set; }

        [DataMember]
        public List<DtoLink> Links { get; set; }

        [DataMember]
        public DtoField DisplayName { get; set; }

        [DataMember]
        public DtoField DisplayDescription { get; set; }

        /// <summary>
        /// Returns the first field whose FieldTypeId matches, ignoring case under the current
        /// culture. It returns null when the id is null or empty, when Fields is null, or when
        /// nothing matches.
        /// </summary>
        public DtoField GetField(string fieldTypeId)
        {
            if (string.IsNullOrEmpty(fieldTypeId) || this.Fields == null)
            {
                return null;
            }

            return this.Fields.FirstOrDefault(f => string.Equals(f.FieldTypeId, fieldTypeId, System.StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Plain sum of member values. For example, Id 10, Version 2 and ChangeSet 3, with a
        /// non-empty Locked and all optional members null, gives 10+2+3+1 = 16. Locked adds only 1,
        /// not its text. Fields, Links, Segment, EntityTypeId and the other unsummed members leave
        /// the hash unchanged.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = this.Id + this.Version + this.ChangeSet;

            if (!string.IsNullOrEmpty(this.Locked))
            {
                hash = hash + 1;
            }

            hash = hash + (ModifiedBy?.GetHashCode() ?? 0);

            if (!string.IsNullOrEmpty(FieldSetId))
            {
                hash = hash + FieldSetId.GetHashCode();
            }

            hash = hash + (LastModified?.GetHashCode() ?? 0);

            if (MainPictureId.HasValue)
            {
                hash = hash + MainPictureId.Value;
            }

            if (DisplayName != null)
            {
                hash = hash + DisplayName.GetHashCode();
            }

            if (DisplayDescription != null)
            {
                hash = hash + DisplayDescription.GetHashCode();
            }

            return hash;
        }
    }
}
