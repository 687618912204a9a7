/*
 * Wrapped reply to getArticle carrying a single Article in its only body member.
 * getArticlesResponse is the array counterpart, and this field is null after the parameterless
 * constructor.
 */
using System.ServiceModel;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getArticleResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getArticleResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public Article getArticleReturn;

    public getArticleResponse()
    {
    }

    public getArticleResponse(Article getArticleReturn)
    {
      this.getArticleReturn = getArticleReturn;
    }
  }
}
