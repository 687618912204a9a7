/*
 * Data contract tying a named AttributeSet to a TableDefinition and to two arrays of
 * AttributeMapping.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class AttributeSetImpl
    {
        [DataMember]
        public long? id { get; set; }

        [DataMember]
        public string name { get; set; }

        [DataMember]
        public AttributeSet attributeSet { get; set; }

        [DataMember]
        public TableDefinition tableDefinition { get; set; }

        /// <summary>
        /// This member and the next are public fields rather than properties. DataMember serializes
        /// fields the same way as properties.
        /// </summary>
        [DataMember]
        public AttributeMapping[] orderedAttributes;

        [DataMember]
        public AttributeMapping[] attributes;
    }
}
