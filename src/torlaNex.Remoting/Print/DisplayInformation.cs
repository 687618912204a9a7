/*
 * Data contract linking a field type id and an entity type id, with two flags named isDisplayName
 * and isDisplayDescription.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class DisplayInformation
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string FieldTypeId { get; set; }

        [DataMember]
        public string EntityTypeId { get; set; }

        [DataMember]
        public bool isDisplayName { get; set; }

        [DataMember]
        public bool isDisplayDescription { get; set; }
    }
    
}
