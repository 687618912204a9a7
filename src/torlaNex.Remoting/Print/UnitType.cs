/*
 * Data contract for a unit type with an optional numeric id and a name; Edition embeds it.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class UnitType
    {
        [DataMember]
        public long? id { get; set; }

        [DataMember]
        public string name { get; set; }

    }
    
}
