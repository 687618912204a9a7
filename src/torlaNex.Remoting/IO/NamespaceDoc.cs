namespace torlaNex.Remoting.IO
{
    /// <summary>
    /// Holds the IO types; none are needed by this library yet.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
