/*
 * Transfer object for one rule's result inside DtoCompletenessDetail.Rules: rule id, localized
 * name, sort order and whether it is complete.
 */
using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
    [Serializable]
    [DataContract]
    public class DtoCompletenessRuleDetail
    {
        [DataMember]
        public int RuleId { get; set; }

        [DataMember]
        public DtoLocaleString RuleName { get; set; }

        [DataMember]
        public int SortOrder { get; set; }

        [DataMember]
        public bool Complete { get; set; }
    }
}
