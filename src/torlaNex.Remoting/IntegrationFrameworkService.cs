/*
 * Forwards delta and delta-delete queries and writes to one proxy, which is built from a binding
 * and endpoint address in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using torlaNex.Remoting.Objects;
using torlaNex.Remoting.Proxy;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace torlaNex.Remoting
{
    public class IntegrationFrameworkService : IIntegrationFrameworkService
    {
        /// <summary>
        /// Internal, so only this assembly or its friend assemblies can create instances; the
        /// binding and address go to the proxy unchanged.
        /// </summary>
        internal IntegrationFrameworkService(Binding binding, EndpointAddress remoteAddress)
        {
            Proxy = new IntegrationFrameworkServiceProxy(binding, remoteAddress);
        }

        /// <summary>
        /// Get-only and set once in the constructor, so every call on this instance shares the same
        /// proxy.
        /// </summary>
        internal IntegrationFrameworkServiceProxy Proxy { get; }

        /// <summary>
        /// Returns the proxy's task without awaiting it, so results and faults surface exactly as
        /// the proxy produces them; every method below works the same way.
        /// </summary>
        public Task<IList<Delta>> GetDeltasAsync(string targetExporterUniqueId, string entityTypeId, DateTime deltaDateUtc)
        {
           return Proxy.GetDeltasAsync(targetExporterUniqueId, entityTypeId, deltaDateUtc);
        }

        public Task<IList<Delta>> SearchDeltasAsync(SearchDeltaFilters searchDeltaFilters)
        {
            return Proxy.SearchDeltasAsync(searchDeltaFilters);
        }

        public Task<IList<DeltaDelete>> GetDeltaDeletesAsync(string targetExporterUniqueId, DeltaDeleteType deleteType, DateTime deleteDateUtc)
        {
            return Proxy.GetDeltaDeletesAsync(targetExporterUniqueId, deleteType, deleteDateUtc);
        }

        public Task<IList<DeltaDelete>> SearchDeltaDeletesAsync(SearchDeltaDeleteFilters searchDeltaDeleteFilters)
        {
            return Proxy.SearchDeltaDeletesAsync(searchDeltaDeleteFilters);
        }

        /// <summary>
        /// Arguments are passed without null or empty checks here.
        /// </summary>
        public Task UpsertDeltasAsync(IList<Delta> deltas)
        {
            return Proxy.UpsertDeltasAsync(deltas);
        }

        public Task CreateDeltaDeletesAsync(IList<DeltaDelete> deltaDeletes)
        {
            return Proxy.CreateDeltaDeletesAsync(deltaDeletes);
        }
    }
}
