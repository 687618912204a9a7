/*
 * Wrapped request whose wrapper name is getUpdatedArticleAttributeTimestamps, although the class
 * name drops the get prefix. It sends one article id and then an array of attribute ids, in that
 * order.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getUpdatedArticleAttributeTimestamps", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class updatedArticleAttributeTimestampsRequest
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string atricleId;
    [MessageBodyMember(Order = 1, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string[] attributeIds;

    public updatedArticleAttributeTimestampsRequest()
    {
    }

    public updatedArticleAttributeTimestampsRequest(string atricleId, string[] attributeIds)
    {
      this.atricleId = atricleId;
      this.attributeIds = attributeIds;
    }
  }
}
