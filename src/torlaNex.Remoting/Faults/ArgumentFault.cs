/*
 * A data contract fault detail that holds a message and the name of an argument.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Faults
{
    [DataContract]
    public class ArgumentFault
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string Argument { get; set; }
    }
}
