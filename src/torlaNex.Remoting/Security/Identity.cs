using System.Runtime.Serialization;

namespace torlaNex.Remoting.Security
{
	/// <summary>
	/// The credentials that a sign-in sends: a user name with a password or a signature.
	/// </summary>
	[DataContract]
	public class Identity
	{
		public Identity(string username, string passwordOrSignature, string authenticationType)
		{
			this.Username = username;
			this.Password = passwordOrSignature;
			this.AuthenticationType = authenticationType;
		}

		[DataMember]
		public string Username { get; set; }

		/// <summary>
		/// Gets or sets the password, or the signature when AuthenticationType is "Signature".
		/// </summary>
		[DataMember]
		public string Password { get; set; }

		[DataMember]
		public string AuthenticationType { get; set; }

		[DataMember]
		public string Environment { get; set; }
	}
}
