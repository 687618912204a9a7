/*
 * Declares a WCF service contract for reading and writing Delta and DeltaDelete records. Each kind
 * can be fetched by exporter id, a type and a UTC date, or by a filter object, and written as a
 * list. Every operation returns a Task and declares the same three faults, so clients can catch
 * FaultException<T> for data access, argument or security errors.
 */
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Objects;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace torlaNex.Remoting.Contract.v2
{
	/// <summary>
	/// The contract namespace becomes part of the message XML names, so client and service must use
	/// the same string.
	/// </summary>
	[ServiceContract(Namespace = "http://torlaNex.ServiceModel.IntegrationFrameworkV2")]
	public interface IIntegrationFrameworkServiceV2
	{
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		Task<IList<Delta>> GetDeltasAsync(string targetExporterUniqueId, string entityTypeId, DateTime deltaDateUtc);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		Task<IList<Delta>> SearchDeltasAsync(SearchDeltaFilters searchDeltaFilters);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		Task<IList<DeltaDelete>> GetDeltaDeletesAsync(string targetExporterUniqueId, DeltaDeleteType deleteType, DateTime deleteDateUtc);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		Task<IList<DeltaDelete>> SearchDeltaDeletesAsync(SearchDeltaDeleteFilters searchDeltaDeleteFilters);

		/// <summary>
		/// Deltas are upserted while delete records are only created, and neither call returns
		/// data.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		Task UpsertDeltasAsync(IList<Delta> deltas);

		[OperationContract]
		[FaultContract(typeof(DataAccessFault))]
		[FaultContract(typeof(ArgumentFault))]
		[FaultContract(typeof(SecurityFault))]
		Task CreateDeltaDeletesAsync(IList<DeltaDelete> deltaDeletes);
	}
}
