/*
 * Wrapped reply to getDocumentEditions holding a DocumentEdition array, unlike
 * getAllEditionsResponse, which returns Edition objects. The array is stored as given and is null
 * after the parameterless constructor.
 */
using System.ServiceModel;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getDocumentEditionsResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getDocumentEditionsResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public DocumentEdition[] getDocumentEditionsReturn;

    public getDocumentEditionsResponse()
    {
    }

    public getDocumentEditionsResponse(DocumentEdition[] getDocumentEditionsReturn)
    {
      this.getDocumentEditionsReturn = getDocumentEditionsReturn;
    }
  }
}
