/*
 * Wrapped reply to getPublicationStructure returning the structure as one xml string rather than
 * typed objects, so callers must parse it themselves.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getPublicationStructureResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getPublicationStructureResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string xml;

    public getPublicationStructureResponse()
    {
    }

    public getPublicationStructureResponse(string xml)
    {
      this.xml = xml;
    }
  }
}
