/*
 * Wrapped reply to getAuthenticationTicket with four body members in this order: ticketSignature,
 * the environment id as an int, ticketSignature2 and the validTo time. The request names the
 * environment by string, while this reply returns its numeric id. After the parameterless
 * constructor, validTo holds DateTime's default value and environmentId is 0.
 */
using System;
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getAuthenticationTicketResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getAuthenticationTicketResponse
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string ticketSignature;
    [MessageBodyMember(Order = 1, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public int environmentId;
    [MessageBodyMember(Order = 2, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string ticketSignature2;
    [MessageBodyMember(Order = 3, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public DateTime validTo;

    public getAuthenticationTicketResponse()
    {
    }

    public getAuthenticationTicketResponse(
      string ticketSignature,
      int environmentId,
      string ticketSignature2,
      DateTime validTo)
    {
      this.ticketSignature = ticketSignature;
      this.environmentId = environmentId;
      this.ticketSignature2 = ticketSignature2;
      this.validTo = validTo;
    }
  }
}
