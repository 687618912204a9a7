/*
 * Collects a change set from the PMC endpoint and hands it to each document handler in turn. With
 * popping enabled it keeps requesting batches until one comes back with fewer than the batch size.
 * With popping disabled it makes a single peek request. Every handler receives the full
 * accumulated list.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export
{
    #region Namespaces

    using System;
    using System.Collections.Generic;

    using Prinerio.Storefront.Connector.Common;
    using Prinerio.Storefront.Connector.Diagnostics;
    using Prinerio.Storefront.Connector.TorlanexPmc.Configuration;
    using Prinerio.Storefront.Connector.TorlanexPmc.Export.Messaging;

    #endregion

    public class PmcCatalogStagingStep : IImportStep
    {
        #region Fields

        private readonly IEnumerable<IDocumentHandler> _documentHandlers;

        private readonly IPmcInboundSettings _settings;

        private readonly ISerializer _serializer;

        #endregion

        #region Constructors and Destructors

        public PmcCatalogStagingStep(ISerializer serializer, IPmcInboundSettings settings, IEnumerable<IDocumentHandler> documentHandlers)
        {
            this._serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
            this._settings = settings;
            this._documentHandlers = documentHandlers;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Settable name for the step; nothing shown here reads it.
        /// </summary>
        public string StepName { get; set; }

        #endregion

        #region Public Methods and Operators

        public void Execute(ImportContext context, IRuntimeProfilingItem profilingItem)
        {
            // Starting at the batch size makes the loop run at least once.
            int resultCount = this._settings.HttpClientBatchSize;

            var changeSet = new List<DataTransferEntity>();

            PmcClient client = this.CreateClient();

            // Because the PMC calls have a limited return value, we need to pop changesets until we get a resultCount below
            // the batch size (or 0).
            while (resultCount == this._settings.HttpClientBatchSize)
            {
                // Pop asks for at most a batch-size number of entities. Peek uses the client's
                // default maximum.
                var result = this._settings.EnablePop
                                 ? client.PopChangeSet(context.StoreId, this._settings.HttpClientBatchSize)
                                 : client.PeekChangeSet(context.StoreId);
                var jsonChangesets = this._serializer.Deserialize<IList<DataTransferEntity>>(result);
                changeSet.AddRange(jsonChangesets);
                resultCount = jsonChangesets.Count;

                // Without pop only one request is made, whatever its result count.
                if (!this._settings.EnablePop)
                {
                    break;
                }
            }

            // Handlers run in enumeration order on the same list, so each sees every entity
            // fetched.
            foreach (var handler in this._documentHandlers)
            {
                handler.Execute(context, profilingItem, changeSet);
            }
        }

        #endregion

        #region Methods

        private PmcClient CreateClient()
        {
            // A timeout of zero or less falls back to 3,600,000 ms, which is one hour.
            var timeout = this._settings.HttpClientTimeout > 0 ? this._settings.HttpClientTimeout : 3600000;

            return new PmcClient(new Uri(this._settings.Endpoint), this._settings.ApiKey, timeout);
        }

        #endregion
    }
}
