/*
 * Wrapped request for searchArticles with four string criteria in body order: article name,
 * article id, article type and edition id. The four-argument constructor takes them in that same
 * order, so positional callers must keep name before id. Every criterion stays null after the
 * parameterless constructor.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "searchArticles", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class searchArticlesRequest
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string articleName;
    [MessageBodyMember(Order = 1, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string articleId;
    [MessageBodyMember(Order = 2, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string articleType;
    [MessageBodyMember(Order = 3, Namespace = "torlaNex.ServiceModel.CCR2")]
    public string editionId;

    public searchArticlesRequest()
    {
    }

    public searchArticlesRequest(
      string articleName,
      string articleId,
      string articleType,
      string editionId)
    {
      this.articleName = articleName;
      this.articleId = articleId;
      this.articleType = articleType;
      this.editionId = editionId;
    }
  }
}
