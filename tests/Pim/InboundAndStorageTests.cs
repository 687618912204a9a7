/*
 * Tests the inbound data endpoint, the startup pass of PendingChangesStorage and how Logger
 * filters by its level setting. The two endpoint tests each start their own PimFixture and dispose
 * it at the end, because they publish and pop rows. The logger test needs no server and records
 * its output through RecordingLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions;
using torlaNex.Remoting.Extension;
using torlaNex.Remoting.Log;
using torlaNex.Remoting.Objects;
using Xunit;

namespace BackEnd.Tests.Pim
{
    public class InboundAndStorageTests
    {
        /// <summary>
        /// Collects each log call as "Level: message"; the exception overload drops the exception,
        /// so assertions compare only level and message.
        /// </summary>
        private class RecordingLog : IExtensionLog
        {
            public List<string> Lines { get; } = new List<string>();

            public void Log(LogLevel level, string message) => this.Lines.Add($"{level}: {message}");

            public void Log(LogLevel level, string message, Exception ex) => this.Lines.Add($"{level}: {message}");
        }

        [Fact]
        public void Inbound_endpoint_peeks_pops_caps_and_refuses()
        {
            using var pim = new PimFixture();
            // Publishing channel 1 queues its rows before any endpoint call.
            pim.Command("publish 1");

            // Peek with max 100 returns all nine queued rows and removes none of them.
            var peeked = JArray.Parse(pim.Inbound("peek=true&max=100&storeid=store1").Body);
            Assert.Equal(9, peeked.Count);
            // A body with no peek or max also returns nine, and the pop of two below still finds
            // all nine, so this call removed nothing.
            Assert.Equal(9, JArray.Parse(pim.Inbound("storeid=store1").Body).Count);
            // Popping two takes the first rows in queue order, here transfer keys "1" then "100".
            Assert.Equal(new[] { "1", "100" }, JArray.Parse(pim.Inbound("peek=false&max=2&storeid=store1").Body).Select(e => (string)e["TransferKey"]));
            // A pop without max takes what is left: nine minus two gives seven.
            Assert.Equal(7, JArray.Parse(pim.Inbound("peek=false&storeid=store1").Body).Count);
            Assert.Equal("[]", pim.Inbound("peek=false&storeid=store1").Body);
            // An unknown store id gives an empty array, not an error.
            Assert.Equal("[]", pim.Inbound("peek=true&storeid=nowhere").Body);
            // A wrong API key is refused with status 401 before anything is read.
            Assert.Equal(401, pim.Inbound("peek=true&storeid=store1", "wrong-key").Status);
        }

        [Fact]
        public void Storage_keeps_one_row_per_transfer_key_and_drops_popped_rows_at_start()
        {
            using var pim = new PimFixture();
            pim.Command("publish 1");
            // Ids of the rows written by the first publish, one row per transfer key.
            var firstIds = pim.Server.Model.ConnectorStates.Select(s => s.Id).ToList();

            pim.Command("set 200 ItemSize 46");
            pim.Command("set 201 ItemSize 47");
            pim.Command("publish 1");
            // Republishing after two item changes keeps the same row ids, so rows are updated in
            // place by transfer key rather than appended.
            Assert.Equal(firstIds, pim.Server.Model.ConnectorStates.Select(s => s.Id));
            // Children[1] of product 100 is item 201, which was set to 47.
            Assert.Equal("47", pim.Queued()["100"]["Children"][1]["Entity"]["Fields"]["ItemSize"].ToString());

            // Pops the first four rows, which leaves them without data.
            pim.Inbound("peek=false&max=4&storeid=store1");
            var last = pim.Server.Model.ConnectorStates.Last();
            // Adds a copy of the last row with Id 99 and a Modified time one second later, so two
            // rows now share one transfer key.
            pim.Server.Model.ConnectorStates.Add(new ConnectorState { Id = 99, ConnectorId = last.ConnectorId, Data = last.Data, Created = last.Created, Modified = last.Modified.AddSeconds(1) });
            var listener = (ChannelListener)pim.Server.Extensions.Extensions["ChannelListener"];
            // Only the constructor's startup pass is wanted; the new instance is thrown away.
            new PendingChangesStorage(listener.Context, listener.Logger, listener.PendingEntityTransformer, new List<string> { "1" });

            // Worked out: the four popped rows are dropped, and of the two rows sharing a key only
            // the newer one, 99, stays at the end.
            Assert.Equal(firstIds.Skip(4).SkipLast(1).Append(99), pim.Server.Model.ConnectorStates.Select(s => s.Id));
        }

        [Fact]
        public void Logger_filters_by_the_level_setting_and_falls_back_to_warning()
        {
            var log = new RecordingLog();
            var context = new torlaNexContext { Settings = new Dictionary<string, string> { ["LogLevel"] = "information" }, Logger = log };
            // The logger gets a function that returns the context, so it reads the settings on
            // each call and the later changes take effect.
            var logger = new Logger(() => context);

            logger.Debug("hidden");
            logger.Information("shown");
            // An unknown level is reported as an error, and the logger then acts as if it were
            // Warning: Information is hidden and Warning is shown.
            context.Settings["LogLevel"] = "Loud";
            logger.Information("hidden too");
            logger.Warning("warned");
            // With no setting at all, an Error call is still written.
            context.Settings.Remove("LogLevel");
            logger.Error("failed");

            Assert.Equal("Information: shown", log.Lines[0]);
            Assert.StartsWith("Error: Incorrect log level setting in connector settings: 'Loud'", log.Lines[1]);
            // Lines about the bad setting are filtered out, and Skip(1) drops "shown", which
            // leaves the two lines written after the change.
            Assert.Equal(new[] { "Warning: warned", "Error: failed" }, log.Lines.Where(l => !l.Contains("Incorrect")).Skip(1));
        }
    }
}
