/*
 * Wrapped reply to updateObjectTemplate holding a single bool result. It defaults to false after
 * the parameterless constructor, so an unset reply reads the same as an explicit false.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "updateObjectTemplateResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class updateObjectTemplateResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public bool result;

    public updateObjectTemplateResponse()
    {
    }

    public updateObjectTemplateResponse(bool result)
    {
      this.result = result;
    }
  }
}
