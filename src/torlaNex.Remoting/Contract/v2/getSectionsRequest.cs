/*
 * Wrapped request for getSections whose single body member is an int entity id.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getSections", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getSectionsRequest
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public int entityId;

    /// <summary>
    /// This constructor is private, so outside code must use the entityId constructor.
    /// </summary>
    private getSectionsRequest()
    {
    }

    public getSectionsRequest(int entityId)
    {
      this.entityId = entityId;
    }
  }
}
