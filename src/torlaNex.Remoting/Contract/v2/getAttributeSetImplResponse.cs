/*
 * Wrapped reply to getAttributeSetImpl holding one AttributeSetImpl, the result for the
 * AttributeSet, Edition and Article sent in the request. The field stays null after the
 * parameterless constructor.
 */
using System.ServiceModel;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getAttributeSetImplResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getAttributeSetImplResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public AttributeSetImpl getAttributeSetImplReturn;

    public getAttributeSetImplResponse()
    {
    }

    public getAttributeSetImplResponse(AttributeSetImpl getAttributeSetImplReturn)
    {
      this.getAttributeSetImplReturn = getAttributeSetImplReturn;
    }
  }
}
