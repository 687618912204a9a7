/*
 * Data contract for a named chain of AttributeSet entries that belongs to a group.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class AttributeSetChain
    {
        [DataMember]
        public AttributeSet[] chain { get; set; }

        /// <summary>
        /// Stored as its own field, so nothing here ties it to the length of the chain array.
        /// </summary>
        [DataMember]
        public int chainLength { get; set; }

        [DataMember]
        public AttributeSetGroup group { get; set; }

        [DataMember]
        public long? id { get; set; }

        [DataMember]
        public string name { get; set; }

    }
}
