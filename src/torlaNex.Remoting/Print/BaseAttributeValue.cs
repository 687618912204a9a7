/*
 * Abstract data contract base that gives ImageAttributeValue and TextAttributeValue their shared
 * identifier.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public abstract class BaseAttributeValue
    {
        [DataMember]
        public string identifier { get; set; }
    }
    
}
