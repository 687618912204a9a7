/*
 * A data contract fault detail that carries just a Message string.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Faults
{
    [DataContract]
    public class SecurityFault
    {
        [DataMember]
        public string Message { get; set; }
    }
}
