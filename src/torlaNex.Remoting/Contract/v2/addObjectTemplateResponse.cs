/*
 * Wrapped reply to addObjectTemplate whose body holds a long template id, then a name.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "addObjectTemplateResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class addObjectTemplateResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public long id;
    [MessageBodyMember(Order = 1, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string name;

    public addObjectTemplateResponse()
    {
    }

    /// <summary>
    /// Parameters come name first, even though the body orders id first, so positional arguments
    /// must follow this signature rather than the body order.
    /// </summary>
    public addObjectTemplateResponse(string name, long id)
    {
      this.id = id;
      this.name = name;
    }
  }
}
