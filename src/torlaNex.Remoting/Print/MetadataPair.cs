/*
 * Data contract for one string key and value pair; ImageAttributeValue holds an array of them.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class MetadataPair
    {

        public MetadataPair() { }

        [DataMember]
        public string key { get; set; }

        [DataMember]
        public string value { get; set; }


    }
}
