/*
 * Wrapped request for getArticles with a document id followed by a parent article identifier, both
 * strings, in that body order. The two-argument constructor takes them in the same order.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getArticles", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getArticlesRequest
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string documentId;
    [MessageBodyMember(Order = 1, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string parentArticleIdentifier;

    public getArticlesRequest()
    {
    }

    public getArticlesRequest(string documentId, string parentArticleIdentifier)
    {
      this.documentId = documentId;
      this.parentArticleIdentifier = parentArticleIdentifier;
    }
  }
}
