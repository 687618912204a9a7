/*
 * Wrapped reply to getAllAttributeSets holding the returned attribute sets as an array in one body
 * member. The array is whatever the constructor receives, and it stays null after the
 * parameterless constructor.
 */
using System.ServiceModel;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getAllAttributeSetsResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getAllAttributeSetsResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public AttributeSet[] getAllAttributeSetsReturn;

    public getAllAttributeSetsResponse()
    {
    }

    public getAllAttributeSetsResponse(AttributeSet[] getAllAttributeSetsReturn)
    {
      this.getAllAttributeSetsReturn = getAllAttributeSetsReturn;
    }
  }
}
