/*
 * Wrapped reply to getSections holding a StructureObject array. It declares no constructors, so it
 * is filled by assigning structureObjects directly.
 */
using System.ServiceModel;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getSectionsResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getSectionsResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public StructureObject[] structureObjects;
  }
}
