/*
 * Wrapped request for getArticle whose single body member is a string article identifier. The
 * reply type, getArticleResponse, carries one Article.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getArticle", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getArticleRequest
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string articleIdentifier;

    public getArticleRequest()
    {
    }

    public getArticleRequest(string articleIdentifier)
    {
      this.articleIdentifier = articleIdentifier;
    }
  }
}
