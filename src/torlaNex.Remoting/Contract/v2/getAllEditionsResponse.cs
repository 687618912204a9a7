/*
 * Wrapped reply to getAllEditions carrying an Edition array as its single body member. The array
 * is stored as passed to the constructor and is null when the parameterless constructor is used.
 */
using System.ServiceModel;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getAllEditionsResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getAllEditionsResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public Edition[] getAllEditionsReturn;

    public getAllEditionsResponse()
    {
    }

    public getAllEditionsResponse(Edition[] getAllEditionsReturn)
    {
      this.getAllEditionsReturn = getAllEditionsReturn;
    }
  }
}
