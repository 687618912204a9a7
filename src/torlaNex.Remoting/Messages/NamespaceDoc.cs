namespace torlaNex.Remoting.Messages
{
    /// <summary>
    /// Holds the Messages types; none are needed by this library yet.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
