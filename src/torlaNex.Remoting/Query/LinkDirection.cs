/*
 * Which way a link is followed in a query, outbound or inbound.
 */
namespace torlaNex.Remoting.Query
{
    public enum LinkDirection
    {
        OutBound,
        InBound
    }
}
