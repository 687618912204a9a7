/*
 * Data contract for one attribute, carrying its identity, ordering values and content. The content
 * can be image values, a single text value, a text value array or a plain string; image and text
 * values take their identifier from BaseAttributeValue. Inside this namespace the simple name
 * Attribute refers to this class, as in Article.attributes and TableColumn.attributes.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class Attribute
    {
        [DataMember]
        public bool defaultFetchStrategy { get; set; }

        [DataMember]
        public string description { get; set; }

        /// <summary>
        /// id and orderPrioId are nullable and may be absent, while order and prio are plain ints
        /// that default to 0.
        /// </summary>
        [DataMember]
        public long? id { get; set; }

        [DataMember]
        public string identifier { get; set; }

        [DataMember]
        public ImageAttributeValue[] imageValues { get; set; }

        [DataMember]
        public bool metaAttribute { get; set; }

        [DataMember]
        public int order { get; set; }

        [DataMember]
        public long? orderPrioId { get; set; }

        [DataMember]
        public int prio { get; set; }

        [DataMember]
        public TextAttributeValue textValue { get; set; }

        [DataMember]
        public string textValueAsString { get; set; }

        [DataMember]
        public TextAttributeValue[] textValues { get; set; }

        [DataMember]
        public bool translated { get; set; }

        [DataMember]
        public string versionIdentifier { get; set; }

        [DataMember]
        public long timeStamp { get; set; }

        [DataMember]
        public string delimiter { get; set; }
    }
}
