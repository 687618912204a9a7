using System;
using System.IO;
using System.Linq;
using BackEnd.Tests.Pim;
using BackEnd.Tests.Storefront;
using Newtonsoft.Json.Linq;
using StorefrontRunner;
using Xunit;

namespace BackEnd.Tests.EndToEnd
{
    public class PublishToStagingTests
    {
        [Fact]
        public void The_runner_stages_what_a_publish_queued_and_a_second_run_stages_nothing()
        {
            using var pim = new PimFixture();
            pim.Command("publish 1");
            var config = StorefrontSetup.WriteConfig(pim.Url + "inbound/InboundDataExtension");
            var folder = StorefrontSetup.StagingFolder(config, "store1");

            Assert.Equal(0, Runner.Main(new[] { config, "store1" }));

            Assert.Equal(
                new[] { "categories", "m_100", "m_101", "m_200", "m_201", "m_210", "p_100", "p_101", "pk_300", "store" },
                Directory.GetFiles(folder).Select(Path.GetFileNameWithoutExtension).OrderBy(k => k, StringComparer.Ordinal));
            JToken Data(string key) => StorefrontSetup.Data(folder, key);
            Assert.Equal("Sample Store", (string)Data("store")["Name"]);
            Assert.Equal(new[] { "10", "11", "12" }, Data("categories")["Categories"].Select(c => (string)c["RecordId"]));
            Assert.Equal(new[] { "200", "201" }, Data("p_100")["Variations"].Select(v => (string)v["RecordId"]));
            Assert.Equal("Röd", (string)Data("p_100")["Properties"].Single(p => (string)p["KeyName"] == "ProductColor")["Value"]["Values"]["sv"]["red"]);
            Assert.Equal(new[] { "100" }, Data("pk_300")["ProductKitGroups"][0]["RecordIds"].Select(r => (string)r));
            Assert.Equal(pim.Url + "picture/5001/Preview#chair.jpg", (string)Data("m_100")["Media"].Single()["Url"]);
            Assert.Empty(Data("m_201")["Media"]);

            Directory.Delete(folder, true);
            Assert.Equal(0, Runner.Main(new[] { config, "store1" }));
            Assert.False(Directory.Exists(folder));
        }
    }
}
