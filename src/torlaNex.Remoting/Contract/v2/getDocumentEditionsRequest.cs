/*
 * Wrapped request for getDocumentEditions whose only body member is the document id as a string.
 * The reply lists DocumentEdition entries for that document.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getDocumentEditions", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getDocumentEditionsRequest
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string documentId;

    public getDocumentEditionsRequest()
    {
    }

    public getDocumentEditionsRequest(string documentId)
    {
      this.documentId = documentId;
    }
  }
}
