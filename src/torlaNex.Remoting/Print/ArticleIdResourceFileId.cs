/*
 * Data contract pairing an article identifier string with an integer resource file id.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class ArticleIdResourceFileId
    {

        [DataMember]
        public string articleId { get; set; }

        [DataMember]
        public int resourceFileId { get; set; }

    }
}
