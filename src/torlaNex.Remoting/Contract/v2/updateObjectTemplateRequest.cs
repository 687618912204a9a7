/*
 * Wrapped request for updateObjectTemplate sending a long template id, then raw bytes, in that
 * body order. Unlike addObjectTemplateRequest, no name is sent.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "updateObjectTemplate", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class updateObjectTemplateRequest
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public long id;
    [MessageBodyMember(Order = 1, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public byte[] data;

    public updateObjectTemplateRequest()
    {
    }

    public updateObjectTemplateRequest(long id, byte[] data)
    {
      this.id = id;
      this.data = data;
    }
  }
}
