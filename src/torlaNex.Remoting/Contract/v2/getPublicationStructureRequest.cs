/*
 * Empty wrapped request for getPublicationStructure; the structure is requested without any
 * parameters.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getPublicationStructure", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getPublicationStructureRequest
  {
  }
}
