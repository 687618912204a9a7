/*
 * How query conditions are combined: And or Or.
 */
namespace torlaNex.Remoting.Query
{
	public enum Join
	{
		And, Or
	}
}
