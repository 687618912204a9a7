namespace torlaNex.Remoting.Update
{
    /// <summary>
    /// Holds the Update types; none are needed by this library yet.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
