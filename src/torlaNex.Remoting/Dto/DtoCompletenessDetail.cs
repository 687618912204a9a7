/*
 * Transfer object for one group's result: group id, localized name, sort order and a completion
 * flag, plus a nested list of per-rule details of type DtoCompletenessRuleDetail.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
    [Serializable]
    [DataContract]
    public class DtoCompletenessDetail
    {
        [DataMember]
        public int GroupId { get; set; }

        [DataMember]
        public DtoLocaleString GroupName { get; set; }

        [DataMember]
        public int SortOrder { get; set; }

        [DataMember]
        public bool Complete { get; set; }

        [DataMember]
        public List<DtoCompletenessRuleDetail> Rules { get; set; }
    }
}
