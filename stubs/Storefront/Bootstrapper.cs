// Stand-in for the storefront connector framework (Prinerio.Storefront.Connector), which can't be had here.
namespace Prinerio.Storefront.Connector.Bootstrapper
{
    using StructureMap;

    public interface IProjectDependencyRegistration
    {
        void RegisterDependenciesInGlobalContainer(ConfigurationExpression configuration);

        void RegisterDependenciesInModuleContainer(RegistrationContext context);
    }

    /// <summary>
    /// What a connector module registers into.
    /// </summary>
    public class RegistrationContext
    {
        public RegistrationContext(ConfigurationExpression configurationExpression)
        {
            this.ConfigurationExpression = configurationExpression;
        }

        public ConfigurationExpression ConfigurationExpression { get; }
    }
}
