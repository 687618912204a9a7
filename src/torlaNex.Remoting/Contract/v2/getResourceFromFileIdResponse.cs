using System.ServiceModel;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Contract.v2
{
  /// <summary>
  /// Response wrapper for getResourceFromFileId, returning the resource as an Attribute.
  /// </summary>
  [MessageContract(WrapperName = "getResourceFromFileIdResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getResourceFromFileIdResponse
  {
    /// <summary>
    /// May be null.
    /// </summary>
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public Attribute attribute;

    public getResourceFromFileIdResponse()
    {
    }

    public getResourceFromFileIdResponse(Attribute attribute)
    {
      this.attribute = attribute;
    }
  }
}
