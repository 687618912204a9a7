/*
 * Data contract for a language with an optional numeric id, a code, an identifier and a name;
 * Edition embeds it.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class Language
    {
        [DataMember]
        public long? id { get; set; }

        [DataMember]
        public string code { get; set; }

        [DataMember]
        public string identifier { get; set; }

        [DataMember]
        public string name { get; set; } 
    }
    
}
