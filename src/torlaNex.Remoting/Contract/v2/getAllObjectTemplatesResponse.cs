/*
 * Wrapped reply to getAllObjectTemplates carrying ObjectTemplateLight entries rather than full
 * ObjectTemplate objects; getObjectTemplateResponse is the type that holds a full ObjectTemplate.
 * The array is null after the parameterless constructor.
 */
using System.ServiceModel;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getAllObjectTemplatesResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getAllObjectTemplatesResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public ObjectTemplateLight[] getAllObjectTemplatesReturn;

    public getAllObjectTemplatesResponse()
    {
    }

    public getAllObjectTemplatesResponse(ObjectTemplateLight[] getAllObjectTemplatesReturn)
    {
      this.getAllObjectTemplatesReturn = getAllObjectTemplatesReturn;
    }
  }
}
