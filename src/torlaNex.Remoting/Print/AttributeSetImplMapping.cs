/*
 * Data contract of ids that link an edition and an attribute set to an attribute set
 * implementation, with an optional field value mapping id.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class AttributeSetImplMapping
    {
        /// <summary>
        /// Id is an int, while the other ids are long.
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public long EditionId { get; set; }

        [DataMember]
        public long AttributeSetId { get; set; }

        [DataMember]
        public long AttributeSetImplId { get; set; }

        [DataMember]
        public long? FieldValueMappingId { get; set; }
    }
}
