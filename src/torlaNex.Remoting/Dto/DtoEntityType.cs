/*
 * Serializable transfer description of an entity type: a string id, a localized name, a flag for
 * link entity types, and lists of its field types, link types, field views and field sets.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
    [Serializable]
    [DataContract]
    public class DtoEntityType
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public DtoLocaleString Name { get; set; }

        [DataMember]
        public bool IsLinkEntityType { get; set; }

        [DataMember]
        public List<DtoFieldType> FieldTypes { get; set; }

        [DataMember]
        public List<DtoLinkType> LinkTypes { get; set; }

        [DataMember]
        public List<DtoFieldView> FieldViews { get; set; }

        [DataMember]
        public List<DtoFieldSet> FieldSets { get; set; }
    }
}
