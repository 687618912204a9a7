// Stand-in for the storefront connector framework (Prinerio.Storefront.Connector), which can't be had here.
namespace Prinerio.Storefront.Connector.Diagnostics
{
    /// <summary>
    /// A profiling scope that the framework hands to each step; the stand-in measures nothing.
    /// </summary>
    public interface IRuntimeProfilingItem
    {
    }
}
