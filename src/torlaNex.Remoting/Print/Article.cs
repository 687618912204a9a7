/*
 * Data contract for one article record under the shared contract namespace. Property names,
 * lowercase included, are used as the serialized member names.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class Article
    {
        /// <summary>
        /// Nullable, so an absent value stays null instead of becoming false.
        /// </summary>
        [DataMember]
        public bool? hasChildren { get; set; }

        [DataMember]
        public Attribute[] attributes { get; set; }

        [DataMember]
        public string[] countrySpecificArticleIds { get; set; }

        [DataMember]
        public string identifier { get; set; }

        [DataMember]
        public string name { get; set; }

        [DataMember]
        public string type { get; set; }

        [DataMember]
        public long timeStamp{ get; set; }

    }
    
}
