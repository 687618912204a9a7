/*
 * A data contract with no members, so its instances carry no data.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class ImageServiceConfiguration
	{
	}
}
