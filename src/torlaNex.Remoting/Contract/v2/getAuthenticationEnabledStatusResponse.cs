/*
 * Wrapped reply for getAuthenticationEnabledStatus carrying one bool. isEnabled defaults to false
 * after the parameterless constructor, so an unset reply reads as disabled.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getAuthenticationEnabledStatusResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getAuthenticationEnabledStatusResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public bool isEnabled;

    public getAuthenticationEnabledStatusResponse()
    {
    }

    public getAuthenticationEnabledStatusResponse(bool isEnabled)
    {
      this.isEnabled = isEnabled;
    }
  }
}
