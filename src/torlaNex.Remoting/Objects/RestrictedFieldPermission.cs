/*
 * Data contract tying a role to a restriction on a field type within an entity type and category,
 * with the restriction kind given as a string.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
    [DataContract]
    public class RestrictedFieldPermission
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string EntityTypeId { get; set; }

        [DataMember]
        public string FieldTypeId { get; set; }

        [DataMember]
        public string CategoryId { get; set; }

        [DataMember]
        public string RestrictionType { get; set; }

        [DataMember]
        public int RoleId { get; set; }
    }
}
