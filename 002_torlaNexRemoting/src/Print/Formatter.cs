using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{
	[DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
	public class Formatter
	{
	}
}
