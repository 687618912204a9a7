/*
 * Wrapped reply with the wrapper name getUpdatedArticleAttributeTimestampsResponse. Its one body
 * member is a long array of timestamps, stored as given to the constructor.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getUpdatedArticleAttributeTimestampsResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class updatedArticleAttributeTimestampsResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public long[] timestamps;

    public updatedArticleAttributeTimestampsResponse()
    {
    }

    public updatedArticleAttributeTimestampsResponse(long[] timestamps)
    {
      this.timestamps = timestamps;
    }
  }
}
