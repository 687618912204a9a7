/*
 * Acts as the client side of a WCF service for integration delta data, forwarding each call
 * unchanged to the channel that ClientBase builds from a binding and endpoint address. Every
 * method has the same shape: it awaits the remote operation, then turns the typed SOAP faults the
 * service can return into local exceptions. Callers therefore handle SecurityException,
 * PersistanceException or ArgumentException rather than FaultException types. Faults without a
 * recognised detail type become a plain Exception carrying only the fault message. Errors that are
 * not faults, such as timeouts or other communication failures, are not caught here and reach the
 * caller as thrown.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using torlaNex.Remoting.Contract.v2;
using torlaNex.Remoting.Exceptions;
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Proxy
{
    /// <summary>
    /// Implements the same contract interface it proxies, so callers can hold it as
    /// IIntegrationFrameworkServiceV2 without knowing the calls cross the wire.
    /// </summary>
    class IntegrationFrameworkServiceProxy : ClientBase<IIntegrationFrameworkServiceV2>, IIntegrationFrameworkServiceV2
    {
        /// <summary>
        /// Internal, so only code in this assembly constructs it; the binding and address go
        /// straight to ClientBase, which owns the channel and its lifetime.
        /// </summary>
        internal IntegrationFrameworkServiceProxy(Binding binding, EndpointAddress remoteAddress): base(binding, remoteAddress)
        {
        }

        public async Task<IList<Delta>> GetDeltasAsync(string targetExporterUniqueId, string entityTypeId, DateTime deltaDateUtc)
        {
            try
            {
                // The await must stay inside the try: returning the task unawaited would let a
                // fault surface later at the caller's own await, past these catch blocks.
                return await Channel.GetDeltasAsync(targetExporterUniqueId, entityTypeId, deltaDateUtc);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                // The fault's Argument is passed with the message so the caller can tell which
                // input the service rejected.
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException e)
            {
                // This catch must stay after the typed catches, because FaultException<T> derives
                // from FaultException and would otherwise be caught here and lose its specific
                // mapping.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Uses the same fault translation as GetDeltasAsync; the filter object is passed through
        /// as given, with no checks on this side.
        /// </summary>
        public async Task<IList<Delta>> SearchDeltasAsync(SearchDeltaFilters searchDeltaFilters)
        {
            try
            {
                return await Channel.SearchDeltasAsync(searchDeltaFilters);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Forwards the exporter id, delete type and UTC date unchanged; fault handling matches the
        /// delta methods above.
        /// </summary>
        public async Task<IList<DeltaDelete>> GetDeltaDeletesAsync(string targetExporterUniqueId, DeltaDeleteType deleteType, DateTime deleteDateUtc)
        {
            try
            {
                return await Channel.GetDeltaDeletesAsync(targetExporterUniqueId, deleteType, deleteDateUtc);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        public async Task<IList<DeltaDelete>> SearchDeltaDeletesAsync(SearchDeltaDeleteFilters searchDeltaDeleteFilters)
        {
            try
            {
                return await Channel.SearchDeltaDeletesAsync(searchDeltaDeleteFilters);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// A write with no result: if the await completes, the service call returned without a
        /// fault, and any fault is translated as in the read methods.
        /// </summary>
        public async Task UpsertDeltasAsync(IList<Delta> deltas)
        {
            try
            {
                await Channel.UpsertDeltasAsync(deltas);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Mirrors UpsertDeltasAsync for delete records, with the same fault-to-exception mapping.
        /// </summary>
        public async Task CreateDeltaDeletesAsync(IList<DeltaDelete> deltaDeletes)
        {
            try
            {
                await Channel.CreateDeltaDeletesAsync(deltaDeletes);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }
    }
}
