/*
 * Wrapped message contract for the addObjectTemplate operation. The body holds the template name,
 * then its raw bytes, in the order set by Order, under the shared CCRV2 namespace.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "addObjectTemplate", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class addObjectTemplateRequest
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string name;
    [MessageBodyMember(Order = 1, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public byte[] data;

    public addObjectTemplateRequest()
    {
    }

    public addObjectTemplateRequest(string name, byte[] data)
    {
      this.name = name;
      this.data = data;
    }
  }
}
