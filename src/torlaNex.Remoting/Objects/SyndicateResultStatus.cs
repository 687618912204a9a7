/*
 * Outcome of a syndication, with None as the zero default.
 */
namespace torlaNex.Remoting.Objects
{
    public enum SyndicateResultStatus
    {
        None = 0,
        Success = 1,
        Failed = 2
    }
}
