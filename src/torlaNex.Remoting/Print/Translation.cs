/*
 * Data contract for one translated string tied to an Edition, with an optional id and an Empty
 * flag stored apart from Value.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{
    [DataContract(Namespace="torlaNex.ServiceModel.CCR")]
    public class Translation
    {
        [DataMember]
        public long? Id { get; set; }
        [DataMember]
        public Edition Edition { get; set; }
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public bool Empty { get; set; }

    }
}
