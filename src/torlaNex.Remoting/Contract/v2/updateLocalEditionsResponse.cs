/*
 * Empty wrapped reply to updateLocalEditions; its body carries no values at all.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "updateLocalEditionsResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class updateLocalEditionsResponse
  {
  }
}
