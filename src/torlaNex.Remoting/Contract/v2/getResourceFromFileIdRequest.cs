/*
 * Wrapped request for getResourceFromFileId sending a resource file id, a preview flag and a
 * nullable isHighRes flag, in that body order.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getResourceFromFileId", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getResourceFromFileIdRequest
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string resourceFileId;
    [MessageBodyMember(Order = 1, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public bool preview;
    [MessageBodyMember(Order = 2, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public bool? isHighRes;

    public getResourceFromFileIdRequest()
    {
    }

    /// <summary>
    /// Sets only the id and preview; isHighRes stays null, which leaves that choice unset.
    /// </summary>
    public getResourceFromFileIdRequest(string resourceFileId, bool preview)
    {
      this.resourceFileId = resourceFileId;
      this.preview = preview;
    }
  }
}
