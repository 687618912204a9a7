/*
 * A data contract fault detail that holds a message and a stack trace string.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Faults
{
    [DataContract]
    public class DataAccessFault
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string StackTrace { get; set; }
    }
}
