/*
 * A data contract fault detail whose only member is a Message.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Faults
{
    [DataContract]
    public class RevisionFault
    {
        [DataMember]
        public string Message { get; set; }
    }
}
