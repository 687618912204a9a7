/*
 * Data contract for one column of a TableDefinition, with its attributes, title and index. Its
 * width is given as a multiplier or as an optional value in millimetres.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class TableColumn
    {
        [DataMember]
        public Attribute[] attributes { get; set; }

        [DataMember]
        public long? id { get; set; }

        [DataMember]
        public string identifier { get; set; }

        [DataMember]
        public bool removeIfEmpty { get; set; }

        /// <summary>
        /// This link points back to the table that lists the column. DataContractSerializer's
        /// default settings reject object cycles, so a column and table that reference each other
        /// cannot be written as they are.
        /// </summary>
        [DataMember]
        public TableDefinition tableDefinition { get; set; }

        [DataMember]
        public string title { get; set; }

        [DataMember]
        public int widthMultiplier { get; set; }

        [DataMember]
        public float? widthInMM { get; set; }

        [DataMember]
        public int columnIndex { get; set; }
    }
    
}
