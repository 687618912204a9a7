using System.Linq;
using Newtonsoft.Json.Linq;
using Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions;
using Xunit;

namespace BackEnd.Tests.Pim
{
    /// <summary>
    /// The extensions as the PIM stand-in hosts them: events raised by its commands, rows read
    /// back from its connector states.
    /// </summary>
    public class ChannelListenerTests
    {
        private static int[] Ids(JToken links) => links.Select(l => (int)l["Entity"]["EntityId"]).ToArray();

        [Fact]
        public void Publish_queues_the_tree_products_with_items_and_relations_and_resources()
        {
            using var pim = new PimFixture();
            pim.Command("publish 1");
            var rows = pim.Queued();

            Assert.Equal(new[] { "1", "100", "500_100", "502_200", "noresourcefor_201", "101", "501_101", "noresourcefor_210", "300" }, rows.Keys);
            Assert.Equal(new[] { 10 }, Ids(rows["1"]["Children"]));
            Assert.Equal(new[] { 11, 12 }, Ids(rows["1"]["Children"][0]["Entity"]["Children"]));
            Assert.Equal(new[] { 200, 201 }, Ids(rows["100"]["Children"]));
            Assert.Equal(new[] { 101 }, Ids(rows["100"]["Links"]["ProductRelated"]));
            Assert.Equal(new[] { 11 }, rows["100"]["ParentCategories"].Select(c => (int)c));
            Assert.Null(rows["100"]["Fields"]["ProductInternalNote"]);
            Assert.Equal(new[] { 100 }, Ids(rows["500_100"]["Links"]["ProductResource"]));
            Assert.Equal(pim.Url + "picture/5001", (string)rows["500_100"]["Fields"]["Url"]);
            Assert.Equal(new[] { 201 }, Ids(rows["noresourcefor_201"]["Links"]["EmptyLinkType"]));
            Assert.Equal(900, (int)rows["300"]["Links"]["ProductKitProduct"][0]["LinkEntity"]["EntityId"]);
        }

        [Fact]
        public void A_product_gets_the_children_of_every_configured_item_type()
        {
            using var pim = new PimFixture();
            ((ChannelListener)pim.Server.Extensions.Extensions["ChannelListener"]).Context.Settings["ItemEntityTypeIds"] = "Item,Resource";
            pim.Command("publish 1");

            Assert.Equal(new[] { 200, 201, 500 }, Ids(pim.Queued()["100"]["Children"]));
        }

        [Fact]
        public void Entity_updates_requeue_touched_subtrees_skip_ignored_fields_and_channels_outside_the_setting()
        {
            using var pim = new PimFixture();
            pim.PublishAndPop();

            pim.Command("set 100 ProductInternalNote sanded");
            Assert.Empty(pim.Queued());

            pim.Command("set 102 ProductNumber 102b");
            Assert.Empty(pim.Queued(2));

            pim.Command("set 200 ItemSize 46");
            Assert.Equal(new[] { "100" }, pim.Queued().Keys);
            Assert.Equal("46", pim.Queued()["100"]["Children"][0]["Entity"]["Fields"]["ItemSize"].ToString());
            pim.Inbound("peek=false&storeid=store1");

            pim.Command("set 12 ChannelNodeName {\"stringMap\":{\"en\":\"Desks\"}}");
            Assert.Equal(new[] { "1", "100", "101", "300", "500_100", "501_10", "501_101", "502_200" }, pim.Queued().Keys.OrderBy(k => k, System.StringComparer.Ordinal));
            Assert.Equal("Desks", (string)pim.Queued()["1"]["Children"][0]["Entity"]["Children"][1]["Entity"]["DisplayName"]);
            pim.Inbound("peek=false&storeid=store1");

            pim.Command("specupdated 100 SpecCertificates FSC;CE;ISO");
            var specifications = pim.Queued()["100"]["SpecificationFields"];
            Assert.Equal(new[] { "SpecCertificates", "SpecMaterial" }, specifications.Select(s => (string)s["Id"]));
            Assert.Equal(new[] { "FSC", "CE", "ISO" }, specifications[0]["Value"].Select(v => (string)v));
            Assert.Equal("Ek", (string)specifications[1]["Value"]["sv"]);
            Assert.Equal(600, (int)specifications[1]["SpecificationEntityId"]);
        }

        [Fact]
        public void A_deleted_entity_is_queued_with_its_deleted_links()
        {
            using var pim = new PimFixture();
            pim.PublishAndPop();

            pim.Command("delete 101");
            var row = pim.Queued()["101"];

            Assert.True((bool)row["IsDeleted"]);
            Assert.True((bool)row["Links"]["ChannelNodeProduct"][0]["Entity"]["IsDeleted"]);
            Assert.Equal(new[] { 12 }, Ids(row["Links"]["ChannelNodeProduct"]));
            Assert.Equal(new[] { 100 }, Ids(row["Links"]["ProductRelated"]));
        }

        [Fact]
        public void Link_events_queue_the_right_end_and_a_removed_resource_link_as_deleted()
        {
            using var pim = new PimFixture();
            pim.PublishAndPop();

            pim.Command("link ChannelNodeProduct 11 102");
            Assert.Contains("102", pim.Queued().Keys);
            Assert.Equal(new[] { 11 }, pim.Queued()["102"]["ParentCategories"].Select(c => (int)c));
            pim.Inbound("peek=false&storeid=store1");

            pim.Command("link ProductRelated 101 100");
            Assert.Equal(new[] { "101", "501_101", "noresourcefor_210" }, pim.Queued().Keys);
            pim.Inbound("peek=false&storeid=store1");

            pim.Command("updatelink 15 3");
            Assert.Equal(3, (int)pim.Queued()["501_101"]["Links"]["ProductResource"][0]["SortOrder"]);
            pim.Inbound("peek=false&storeid=store1");

            pim.Command("unlink 14");
            var resource = pim.Queued()["500_100"];
            Assert.True((bool)resource["IsPartial"]);
            Assert.True((bool)resource["Links"]["ProductResource"][0]["Entity"]["IsDeleted"]);
            Assert.Equal(new[] { 100 }, Ids(resource["Links"]["ProductResource"]));
        }

        [Fact]
        public void Unpublish_synchronize_and_assortment_copies_queue_nothing_and_each_extension_answers_its_test()
        {
            using var pim = new PimFixture();
            pim.Command("unpublish 1");
            pim.Command("synchronize 1");
            pim.Command("copyassortment 1 5 12 ChannelNode");

            Assert.Empty(pim.Queued());
            Assert.Equal("ChannelListener is alive", pim.Command("test ChannelListener"));
            Assert.Equal("CvlListener is alive", pim.Command("test CvlListener"));
            Assert.Equal("InboundDataExtension is alive", pim.Command("test InboundDataExtension"));
        }

        [Fact]
        public void A_cvl_value_update_requeues_the_products_that_use_it()
        {
            using var pim = new PimFixture();
            pim.PublishAndPop();

            pim.Command("cvl Color oak sv Ekträ");
            var rows = pim.Queued();

            Assert.Equal(new[] { "100", "101" }, rows.Keys.Where(k => !k.Contains('_')).OrderBy(k => k));
            Assert.Equal("Ekträ", (string)rows["101"]["Fields"]["ProductColor"]["CVL"]["oak"]["sv"]);
            Assert.Equal("Red", (string)rows["101"]["Fields"]["ProductColor"]["CVL"]["red"]["en"]);
            Assert.Equal("Ekträ", (string)rows["100"]["Children"][1]["Entity"]["Fields"]["ItemColor"]["CVL"]["oak"]["sv"]);
            pim.Inbound("peek=false&storeid=store1");

            pim.Command("cvl Finish matte Satin");
            Assert.Equal("Satin", (string)pim.Queued()["101"]["Fields"]["ProductFinish"]["CVL"]["matte"]);
        }
    }
}

