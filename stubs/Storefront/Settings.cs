// Stand-in for the storefront connector framework (Prinerio.Storefront.Connector), which can't be had here.
namespace Prinerio.Storefront.Connector.Settings
{
    using System.Configuration;

    public interface IStorefrontConfiguration
    {
    }

    public abstract class StorefrontConfigurationSection : ConfigurationSection
    {
    }

    /// <summary>
    /// Reads a connector's section, by its name, from the configuration it is given.
    /// </summary>
    public abstract class StorefrontConfigurationManager<T>
        where T : class
    {
        private readonly System.Configuration.Configuration _configuration;

        protected StorefrontConfigurationManager(System.Configuration.Configuration configuration)
        {
            _configuration = configuration;
        }

        protected abstract string SectionName { get; }

        protected T Section => _configuration.GetSection(this.SectionName) as T;
    }
}

namespace Prinerio.Storefront.Connector.Common.Settings
{
    using System.Configuration;

    public class StorefrontCommonConfigurationElement : ConfigurationElement
    {
    }
}
