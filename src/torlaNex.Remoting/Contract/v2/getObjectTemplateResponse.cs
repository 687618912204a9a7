/*
 * Wrapped reply to getObjectTemplate carrying one full ObjectTemplate, while
 * getAllObjectTemplatesResponse returns only ObjectTemplateLight entries. The field is null after
 * the parameterless constructor.
 */
using System.ServiceModel;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getObjectTemplateResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getObjectTemplateResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public ObjectTemplate getObjectTemplateReturn;

    public getObjectTemplateResponse()
    {
    }

    public getObjectTemplateResponse(ObjectTemplate getObjectTemplateReturn)
    {
      this.getObjectTemplateReturn = getObjectTemplateReturn;
    }
  }
}
