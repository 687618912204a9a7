/*
 * Kinds of information a syndication result can carry.
 */
namespace torlaNex.Remoting.Objects
{
    public enum SyndicateResultInfo
    {
        Message,
        Destination,
        DownloadURL
    }
}
