/*
 * Data contract for a text attribute value, adding value and asString strings to the inherited
 * identifier.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class TextAttributeValue : BaseAttributeValue
    {
        [DataMember]
        public string asString { get; set; }

        [DataMember]
        public string value { get; set; }
    }
    
}
