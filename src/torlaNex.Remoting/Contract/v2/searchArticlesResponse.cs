/*
 * Wrapped reply to searchArticles carrying a single ArticleSearchResult object rather than an
 * Article array, so results are read through that type. It is null after the parameterless
 * constructor.
 */
using System.ServiceModel;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "searchArticlesResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class searchArticlesResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public ArticleSearchResult searchArticlesReturn;

    public searchArticlesResponse()
    {
    }

    public searchArticlesResponse(ArticleSearchResult searchArticlesReturn)
    {
      this.searchArticlesReturn = searchArticlesReturn;
    }
  }
}
