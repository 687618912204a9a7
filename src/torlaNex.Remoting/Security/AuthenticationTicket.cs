using System.Runtime.Serialization;

namespace torlaNex.Remoting.Security
{
	/// <summary>
	/// The ticket that the server issues at sign-in; every later call carries it.
	/// </summary>
	[DataContract]
	public class AuthenticationTicket
	{
		[DataMember]
		public string Id { get; set; }
	}
}
