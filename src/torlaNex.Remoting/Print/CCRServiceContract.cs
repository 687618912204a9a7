/*
 * AttributeFormat links a formatter id to an attribute, with optional edition, attribute set and
 * field value mapping ids. ObjectTemplate holds a named template's raw bytes and group.
 * ObjectTemplateLight carries the same group, id and name without the bytes.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{
    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class AttributeFormat
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int FormatterId { get; set; }

        [DataMember]
        public long AttributeId { get; set; }

        [DataMember]
        public long? EditionId { get; set; }

        [DataMember]
        public long? AttributeSetId { get; set; }

        [DataMember]
        public long? FieldValueMappingId { get; set; }
    }

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class ObjectTemplate
    {
        /// <summary>
        /// DataContractSerializer writes a byte array as base64 text, so the message grows by about
        /// a third of the data size.
        /// </summary>
        [DataMember]
        public byte[] data { get; set; }

        [DataMember]
        public AttributeSetGroup group { get; set; }

        [DataMember]
        public long? id { get; set; }

        [DataMember]
        public string name { get; set; }
    }

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class ObjectTemplateLight
    {
        [DataMember]
        public AttributeSetGroup group { get; set; }

        [DataMember]
        public long? id { get; set; }

        [DataMember]
        public string name { get; set; }
    }

}
