/*
 * Empty data contract with no members to serialize.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class Import
	{
	}
}
