/*
 * Data contract for a table with an optional id, a flag for removing empty rows, and its
 * TableColumn array.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class TableDefinition
    {
        [DataMember]
        public long? id { get; set; }

        [DataMember]
        public bool removeEmptyRows { get; set; }

        [DataMember]
        public TableColumn[] tableColumns { get; set; }
    }
}
