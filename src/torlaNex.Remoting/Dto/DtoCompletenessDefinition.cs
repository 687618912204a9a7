/*
 * Transfer object for a completeness definition, holding an id, a localized name, an entity type
 * id string and the ids of its groups.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
    [Serializable]
    [DataContract]
    public class DtoCompletenessDefinition
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public DtoLocaleString Name { get; set; }

        [DataMember]
        public string EntityTypeId { get; set; }

        [DataMember]
        public List<int> GroupIds { get; set; }
    }
}
