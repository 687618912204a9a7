/*
 * Sort direction for queries, ascending or descending.
 */
namespace torlaNex.Remoting.Query
{
	public enum SortOrder
	{
		Ascending,
		Descending
	}
}
