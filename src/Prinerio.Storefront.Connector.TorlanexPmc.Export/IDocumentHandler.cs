/*
 * Contract for handlers that process a change set of transfer entities within an import context,
 * with a profiling item passed alongside.
 */
using Prinerio.Storefront.Connector.Diagnostics;
using Prinerio.Storefront.Connector.TorlanexPmc.Export.Messaging;
using System.Collections.Generic;

namespace Prinerio.Storefront.Connector.TorlanexPmc.Export
{
    public interface IDocumentHandler
    {
        void Execute(ImportContext context, IRuntimeProfilingItem profilingItem, IList<DataTransferEntity> changeSet);
    }
}
