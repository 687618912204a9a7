// Stand-in for the storefront connector framework's import runner: it does the framework's part
// for the PMC import step and no more.
namespace StorefrontRunner
{
    using System;
    using System.Configuration;
    using System.Linq;
    using Prinerio.Storefront.Connector;
    using Prinerio.Storefront.Connector.Bootstrapper;
    using Prinerio.Storefront.Connector.Common;
    using Prinerio.Storefront.Connector.Common.Catalog;
    using Prinerio.Storefront.Connector.Common.Staging;
    using Prinerio.Storefront.Connector.TorlanexPmc.Export;
    using StructureMap;

    public static class Runner
    {
        /// <summary>
        /// Usage: StorefrontRunner &lt;config file&gt; &lt;store id&gt; [group] [set]
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: StorefrontRunner <config file> <store id> [group] [set]");
                return 2;
            }

            var context = new ImportContext(args[1], args.Length > 2 ? args[2] : "default", args.Length > 3 ? int.Parse(args[3]) : 1);
            using (var container = BuildContainer(args[0]))
            {
                container.GetInstance<PmcCatalogStagingStep>().Execute(context, null);
            }

            Console.WriteLine($"Staged store {context.StoreId}");
            return 0;
        }

        /// <summary>
        /// Opens the config file and registers the connector's module, the framework services
        /// (serializer, staging folder, languages from appSettings) and the four handlers.
        /// </summary>
        public static Container BuildContainer(string configFile)
        {
            var configuration = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = configFile }, ConfigurationUserLevel.None);
            var stagingFolder = configuration.AppSettings.Settings["stagingFolder"].Value;
            var languages = configuration.AppSettings.Settings["languages"].Value.Split(',').Select(l => l.Trim()).ToList();
            var registration = new ProjectDependencyRegistration();

            return new Container(c =>
            {
                registration.RegisterDependenciesInGlobalContainer(c);
                registration.RegisterDependenciesInModuleContainer(new RegistrationContext(c));
                c.For<Configuration>().Use(configuration);
                c.For<ISerializer>().Use<JsonSerializer>();
                c.For<IStagingRepository>().Use(new FolderStagingRepository(stagingFolder));
                c.For<ILanguageInformation>().Use(new LanguageInformation(languages));
                c.For<IDocumentHandler>().Add<CategoryDocumentHandler>();
                c.For<IDocumentHandler>().Add<ProductDocumentHandler>();
                c.For<IDocumentHandler>().Add<ProductKitDocumentHandler>();
                c.For<IDocumentHandler>().Add<MediaDocumentHandler>();
            });
        }
    }
}
