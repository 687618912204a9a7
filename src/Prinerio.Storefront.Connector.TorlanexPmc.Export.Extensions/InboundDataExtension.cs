/*
 * Returns queued connector state payloads for a store as one JSON array, optionally consuming them
 * as they are read. Add parses a query string, maps its storeid to a channel entity through a
 * unique field value, reads the connector states stored under the listener id and that channel,
 * and joins their Data strings into an array. With peek turned off it nulls each returned row's
 * Data, so later reads skip it. Delete, Update and Test only return fixed messages.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Text;
    using System.Web;

    using global::torlaNex.Remoting;
    using global::torlaNex.Remoting.Extension;
    using global::torlaNex.Remoting.Extension.Interface;
    using global::torlaNex.Remoting.Log;
    using global::torlaNex.Remoting.Objects;

    public class InboundDataExtension : IInboundDataExtension
    {
        public torlaNexContext Context { get; set; }

        /// <summary>
        /// A new dictionary is built on every read; its keys name the settings that Add and
        /// GetChannelFromStoreId read from Context.Settings.
        /// </summary>
        public Dictionary<string, string> DefaultSettings => new Dictionary<string, string>
                                                                 {
                                                                     { "ChannelListenerId", "ChannelListener" },
                                                                     { "ChannelStoreIdFieldTypeId", "ChannelStoreId" }
                                                                 };

        /// <summary>
        /// value is a query string such as 'storeid=S1&amp;peek=false&amp;max=50'; the result is
        /// '[]' whenever the channel cannot be found or anything throws.
        /// </summary>
        public string Add(string value)
        {
            var result = "[]";
            try
            {
                var service = this.Context.ExtensionManager.UtilityService;
                this.LogInfo("processing request: {0}", value);
                var queryString = this.ParseQuery(value);
                // Defaults are peek true, max 1000000 and storeid null; a peek value bool.TryParse
                // rejects, such as 'yes', also falls back to true, so reading stays
                // non-destructive.
                var peek = queryString.GetBoolean("peek", true);
                var max = queryString.GetInteger("max", 1000000);
                var storeId = queryString.GetString("storeid", null);
                var channelId = this.GetChannelFromStoreId(storeId);
                if (!channelId.HasValue)
                {
                    this.Log(LogLevel.Warning, "channel could not be determined for storeid:" + storeId);
                    return result;
                }

                // Example: with ChannelListenerId 'ChannelListener' and channel 42 the connector
                // id is 'ChannelListener_42'.
                var connectorId = $"{this.Context.Settings["ChannelListenerId"]}_{channelId}";
                // Rows whose Data is null were consumed by an earlier call and are skipped; max
                // caps how many of the remaining rows are returned.
                var rawStates = service.GetAllConnectorStatesForConnector(connectorId).Where(s => s.Data != null)
                    .Take(max).ToList();
                // Data strings are joined as stored, so each must already be a JSON value for the
                // array to be valid JSON.
                var json = "[" + string.Join(",", rawStates.Select(s => s.Data)) + "]";

                if (!peek)
                {
                    // The payloads are copied before the loop below clears them, so the response
                    // can be rebuilt if an update fails partway.
                    var data = rawStates.Select(s => s.Data).ToList();
                    var popped = 0;
                    try
                    {
                        foreach (var state in rawStates)
                        {
                            // Nulling Data instead of deleting the row marks it consumed; the null
                            // filter above then excludes it from later calls.
                            state.Data = null;
                            service.UpdateConnectorState(state);
                            popped++;
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Log(LogLevel.Error, ex.ToString());
                        // Only payloads whose row was cleared are returned, so rows not cleared
                        // stay queued. Example: with 5 rows and a failure on the third update, the
                        // first two are returned.
                        json = "[" + string.Join(",", data.Take(popped)) + "]";
                    }

                    this.LogInfo("popped {0} connector state items", popped);
                }
                else
                {
                    this.LogInfo("found {0} connector state items for {1}", rawStates.Count, storeId);
                }

                return json;
            }
            catch (Exception ex)
            {
                // Any failure here, including a missing setting, ends with the empty array '[]'.
                this.Log(LogLevel.Error, ex.ToString());
            }

            return result;
        }

        private int? GetChannelFromStoreId(string storeId)
        {
            // Null when no entity holds storeId in the configured field; Add then logs a warning
            // and returns '[]'.
            return this.Context.ExtensionManager.DataService
                .GetEntityByUniqueValue(this.Context.Settings["ChannelStoreIdFieldTypeId"], storeId, LoadLevel.DataOnly)?.Id;
        }

        private NameValueCollection ParseQuery(string queryString)
        {
            // Blank input skips HttpUtility.ParseQueryString; an empty collection makes every
            // typed getter return its default.
            if (string.IsNullOrWhiteSpace(queryString))
            {
                return new NameValueCollection();
            }

            return HttpUtility.ParseQueryString(queryString);
        }

        public string Delete(string value)
        {
            return "Delete is not implemented";
        }

        public string Test()
        {
            return "InboundDataExtension is alive";
        }

        public string Update(string value)
        {
            return "Update is not implemented";
        }

        private void LogDebug(string format, params object[] args)
        {
            this.Log(LogLevel.Debug, string.Format(format, args));
        }

        private void LogInfo(string format, params object[] args)
        {
            this.Log(LogLevel.Information, string.Format(format, args));
        }

        private void LogError(string format, params object[] args)
        {
            this.Log(LogLevel.Error, string.Format(format, args));
        }

        private void Log(LogLevel logLevel, string message)
        {
            this.Context.Log(logLevel, message);
        }
    }
}
