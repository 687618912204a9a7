/*
 * Wrapped reply to searchSection, shaped like getSectionsResponse: one StructureObject array set
 * directly on structureObjects.
 */
using System.ServiceModel;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "searchSectionResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class searchSectionResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public StructureObject[] structureObjects;
  }
}
