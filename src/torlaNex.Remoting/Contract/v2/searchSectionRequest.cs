/*
 * Wrapped request for searchSection carrying one search string, set by assigning searchString
 * because no constructor takes it.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "searchSection", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class searchSectionRequest
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string searchString;
  }
}
