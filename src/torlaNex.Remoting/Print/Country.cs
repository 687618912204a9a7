/*
 * Data contract for a country with an optional numeric id, an identifier string and a name;
 * Edition embeds it.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class Country
    {
        [DataMember]
        public long? id { get; set; }

        [DataMember]
        public string identifier { get; set; }

        [DataMember]
        public string name { get; set; }
    }
}
