/*
 * Data contract linking an AttributeDefinition to an attribute set implementation by id, with its
 * order, prio and an optional table column id.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class AttributeMapping
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public int Order { get; set; }

        [DataMember]
        public int Prio { get; set; }

        [DataMember]
        public long AttributeSetImplId { get; set; }

        [DataMember]
        public AttributeDefinition Attribute { get; set; }

        [DataMember]
        public long? TableColumnId { get; set; }

        /// <summary>
        /// Unlike the other members this one is lowercase, and the member name as written is what
        /// gets serialized.
        /// </summary>
        [DataMember]
        public Delimiter delimiter { get; set; }
    }
    
}
