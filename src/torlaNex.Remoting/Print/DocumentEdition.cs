/*
 * Data contract pairing a document name with an Edition. pageNumber is held as a string, not a
 * number.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class DocumentEdition
    {
        [DataMember]
        public string documentName { get; set; }


        [DataMember]
        public Edition edition { get; set; }

        [DataMember]
        public string pageNumber { get; set; }
    }
}
