/*
 * Wrapped reply for getAttribute carrying one Attribute as its only body member, which is null
 * after the parameterless constructor. getResourceFromFileIdResponse returns the same Attribute
 * type.
 */
using System.ServiceModel;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getAttributeResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getAttributeResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public Attribute getAttributeReturn;

    public getAttributeResponse()
    {
    }

    public getAttributeResponse(Attribute getAttributeReturn)
    {
      this.getAttributeReturn = getAttributeReturn;
    }
  }
}
