/*
 * Wrapped request for getAuthenticationTicket sending username, password and environment as string
 * body members, in that order. The reply, getAuthenticationTicketResponse, returns two ticket
 * signatures, a numeric environment id and a validTo time.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getAuthenticationTicket", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getAuthenticationTicketRequest
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string username;
    [MessageBodyMember(Order = 1, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string password;
    [MessageBodyMember(Order = 2, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public string environment;

    public getAuthenticationTicketRequest()
    {
    }

    public getAuthenticationTicketRequest(string username, string password, string environment)
    {
      this.username = username;
      this.password = password;
      this.environment = environment;
    }
  }
}
