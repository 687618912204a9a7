/*
 * A data contract fault detail that holds only a Username.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Faults
{
    [DataContract]
    public class EntityLockedFault
    {
        [DataMember]
        public string Username { get; set; }
    }
}
