/*
 * Serializable transfer object for one completeness rule: an id, a localized name, weight, sort
 * order, a type string, its rule settings and a list of group ids. No member carries logic.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Dto
{
    [Serializable]
    [DataContract]
    public class DtoCompletenessBusinessRule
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
        public string Type { get; set; }

        [DataMember]
        public List<CompletenessRuleSetting> RuleSettings { get; set; }

        [DataMember]
        public List<int> GroupIds { get; set; }
    }
}
