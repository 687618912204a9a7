/*
 * Data contract carrying an array of articles together with a maxResultCountExceeded flag.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class ArticleSearchResult
    {
        [DataMember]
        public Article[] articles { get; set; }

        [DataMember]
        public bool maxResultCountExceeded { get; set; }
    }

}
