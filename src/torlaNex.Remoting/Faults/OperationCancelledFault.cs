/*
 * A data contract fault detail that holds only a Message string.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Faults
{
    [DataContract]
    public class OperationCancelledFault
    {
        [DataMember]
        public string Message { get; set; }
    }
}
