/*
 * Wrapped reply to getArticles holding an Article array in its one body member. The array is set
 * from the constructor argument and is null when the type is built without arguments.
 */
using System.ServiceModel;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getArticlesResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getArticlesResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public Article[] getArticlesReturn;

    public getArticlesResponse()
    {
    }

    public getArticlesResponse(Article[] getArticlesReturn)
    {
      this.getArticlesReturn = getArticlesReturn;
    }
  }
}
