/*
 * Transfer object for a completeness group with id, localized name, weight and sort order. It
 * points to its rules through RuleIds and to its definition through CompletenessDefinitionId, all
 * by integer id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
    [Serializable]
    [DataContract]
    public class DtoCompletenessGroup
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public DtoLocaleString Name { get; set; }

        [DataMember]
        public int Weight { get; set; }

        [DataMember]
        public int SortOrder { get; set; }

        [DataMember]
        public List<int> RuleIds { get; set; }

        [DataMember]
        public int CompletenessDefinitionId { get; set; }
    }
}
