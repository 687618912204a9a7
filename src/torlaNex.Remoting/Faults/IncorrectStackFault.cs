/*
 * A data contract fault detail that holds only a CorrectHostName string.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Faults
{
    [DataContract]
    public class IncorrectStackFault
    {
        [DataMember]
        public string CorrectHostName { get; set; }
    }
}
