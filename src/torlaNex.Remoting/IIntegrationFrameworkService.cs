using torlaNex.Remoting.Objects;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace torlaNex.Remoting
{
    /// <summary>
    /// Reads and writes change (delta) and delete records for export integrations; every member is
    /// asynchronous.
    /// </summary>
    public interface IIntegrationFrameworkService
    {
        /// <summary>
        /// Get all Deltas for Query
        /// <param name="targetExporterUniqueId">Export Delta Query Id</param>
        /// <param name="entityTypeId">EntityTypeId to filter</param>
        /// <param name="deltaDateUtc">Get deltas which have created after this date, to poll more than one day you need to provide a date</param>
        /// </summary>
        Task<IList<Delta>> GetDeltasAsync(string targetExporterUniqueId, string entityTypeId, DateTime deltaDateUtc);

        /// <summary>
        /// Search for Deltas
        /// </summary>
        Task<IList<Delta>> SearchDeltasAsync(SearchDeltaFilters searchDeltaFilters);

        /// <summary>
        /// Get all Delta Deletes for Query
        /// </summary>
        /// <param name="targetExporterUniqueId">Delta Delete target id</param>
        /// <param name="deleteType">Delta Delete type</param>
        /// <param name="deleteDateUtc">Get delta deletes which have created after this date, to poll more than one day you need to provide a date</param>
        Task<IList<DeltaDelete>> GetDeltaDeletesAsync(string targetExporterUniqueId, DeltaDeleteType deleteType, DateTime deleteDateUtc);

        /// <summary>
        /// Search for Delta Deletes
        /// </summary>
        Task<IList<DeltaDelete>> SearchDeltaDeletesAsync(SearchDeltaDeleteFilters searchDeltaDeleteFilters);

        /// <summary>
        /// Upsert Deltas batch
        /// </summary>
        Task UpsertDeltasAsync(IList<Delta> deltas);

        /// <summary>
        /// Insert Entity Deltas Delete batch
        /// </summary>
        Task CreateDeltaDeletesAsync(IList<DeltaDelete> deltaDeletes);
    }
}
