/*
 * Registers configuration services in the module container: PmcConfigurationManager as itself, and
 * IPmcInboundSettings resolved by asking that manager for its inbound settings. The global
 * container hook adds nothing.
 */
using Prinerio.Storefront.Connector.Bootstrapper;
using Prinerio.Storefront.Connector.TorlanexPmc.Configuration;

namespace Prinerio.Storefront.Connector.TorlanexPmc.Export
{
    public class ProjectDependencyRegistration : IProjectDependencyRegistration
    {
        public virtual void RegisterDependenciesInGlobalContainer(StructureMap.ConfigurationExpression configuration)
        {
        }

        public virtual void RegisterDependenciesInModuleContainer(RegistrationContext context)
        {
            context.ConfigurationExpression.For<PmcConfigurationManager>().Use<PmcConfigurationManager>();
            // A factory lambda produces the settings, so consumers receive whatever
            // GetPmcInboundSettings returns instead of an instance the container builds.
            context.ConfigurationExpression.For<IPmcInboundSettings>()
                .Use(c => c.GetInstance<PmcConfigurationManager>().GetPmcInboundSettings());
        }
    }
}
