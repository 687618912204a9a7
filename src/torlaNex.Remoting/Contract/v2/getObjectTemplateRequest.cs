/*
 * Wrapped request for getObjectTemplate naming one template by its long id. This is the same id
 * type returned by addObjectTemplate and sent to updateObjectTemplate.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getObjectTemplate", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getObjectTemplateRequest
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public long templateId;

    public getObjectTemplateRequest()
    {
    }

    public getObjectTemplateRequest(long templateId)
    {
      this.templateId = templateId;
    }
  }
}
