/*
 * Data contract for an extension record with an int id, an identifier and two separate type
 * strings, ExtensionType and Type.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class Extension
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string ExtensionType { get; set; }

        [DataMember]
        public string Type { get; set; }
    }
    
}
