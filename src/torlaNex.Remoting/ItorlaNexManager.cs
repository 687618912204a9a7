/*
 * Bundles seven getter-only service properties, so one manager object gives a caller access to
 * each service area.
 */
namespace torlaNex.Remoting
{
    public interface ItorlaNexManager
    {
        IDataService DataService { get; }

        IChannelService ChannelService { get; }

        IModelService ModelService { get; }

        IUserService UserService { get; }

        IUtilityService UtilityService { get; }

        IPrintService PrintService { get; }

        IIntegrationFrameworkService IntegrationFrameworkService { get; }
    }
}
