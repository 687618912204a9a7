/*
 * End-to-end tests of the storefront runner. ChangeSetServer serves SampleChangeSet, and
 * Runner.Main pulls it from the configured endpoint and stages one JSON file per document in a
 * folder. The assertions read those files back through StorefrontSetup helpers. The other tests
 * check how peek and pop batching shows up in the requests sent, the settings the container builds
 * from the config file, and that a product with no category stops the staging step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Prinerio.Storefront.Connector;
using Prinerio.Storefront.Connector.Common.Catalog;
using Prinerio.Storefront.Connector.TorlanexPmc.Configuration;
using Prinerio.Storefront.Connector.TorlanexPmc.Export;
using Prinerio.Storefront.Connector.TorlanexPmc.Export.Messaging;
using StorefrontRunner;
using Xunit;

namespace BackEnd.Tests.Storefront
{
    public class StagingStepTests
    {
        /// <summary>
        /// Every collection is filled even when empty, so the sample code can add to it directly;
        /// the display name defaults to the type and id.
        /// </summary>
        private static DataTransferEntity Entity(int id, string type, Dictionary<string, object> fields = null, bool deleted = false) => new DataTransferEntity
        {
            EntityId = id,
            EntityTypeId = type,
            DisplayName = type + " " + id,
            IsDeleted = deleted,
            Fields = fields ?? new Dictionary<string, object>(),
            ParentCategories = new List<int>(),
            Links = new Dictionary<string, List<DataTransferLink>>(),
            Children = new List<DataTransferLink>(),
        };

        /// <summary>
        /// A link carries the entity it points to, a sort order and, for kit links, an optional
        /// link entity that holds the group.
        /// </summary>
        private static DataTransferLink To(DataTransferEntity entity, int sortOrder = 0, DataTransferEntity linkEntity = null) =>
            new DataTransferLink { Entity = entity, SortOrder = sortOrder, LinkEntity = linkEntity };

        /// <summary>
        /// A channel with two levels of nodes, a product with two items and a relation, a deleted
        /// product, a kit with two groups and a relation, and resources on a node, a product, an
        /// item and a deleted link.
        /// </summary>
        public static List<DataTransferEntity> SampleChangeSet()
        {
            // Builds the tree channel 1, node 10, node 11, which gives two categories with 10 as
            // the parent of 11.
            var chairs = Entity(11, "ChannelNode");
            var furniture = Entity(10, "ChannelNode");
            furniture.Children.Add(To(chairs));
            var channel = Entity(1, "Channel");
            channel.DisplayName = "Sample Store";
            channel.Children.Add(To(furniture));

            var item200 = Entity(200, "Item", new Dictionary<string, object>
            {
                ["ItemNumber"] = "200", ["ItemWeight"] = 2.5, ["ItemStock"] = 7, ["ItemActive"] = true, ["ItemNote"] = null,
            });
            var item201 = Entity(201, "Item", new Dictionary<string, object> { ["ItemNumber"] = "201" });
            var related = Entity(101, "Product", new Dictionary<string, object> { ["ProductNumber"] = "101" });
            var product = Entity(100, "Product", new Dictionary<string, object>
            {
                ["ProductNumber"] = "100",
                ["ProductName"] = JObject.Parse(@"{""en"":""Chair"",""sv"":""Stol""}"),
                ["ProductColor"] = JObject.Parse(@"{""CVL"":{""red"":{""en"":""Red"",""sv"":""Röd""},""code"":""R1""}}"),
            });
            // The parent category becomes the product's CategoryId "11".
            product.ParentCategories.Add(11);
            product.Children.AddRange(new[] { To(item200), To(item201) });
            product.Links["ProductRelated"] = new List<DataTransferLink> { To(related) };
            // A deleted product is staged on its own as pd_102.
            var deleted = Entity(102, "Product", new Dictionary<string, object> { ["ProductNumber"] = "102" }, deleted: true);

            var kit = Entity(300, "ProductKit", new Dictionary<string, object> { ["ProductKitNumber"] = "300" });
            kit.ParentCategories.Add(11);
            // Link entity 900 puts product 100 in group "1"; 901 and 902 below put both items in
            // group "2".
            kit.Links["ProductKitProduct"] = new List<DataTransferLink>
            {
                To(product, 0, Entity(900, "ProductKitLine", new Dictionary<string, object> { ["ProductKitLineGroup"] = "1" })),
            };
            kit.Links["ProductKitItem"] = new List<DataTransferLink>
            {
                To(item200, 1, Entity(901, "ProductKitLine", new Dictionary<string, object> { ["ProductKitLineGroup"] = "2" })),
                To(item201, 2, Entity(902, "ProductKitLine", new Dictionary<string, object> { ["ProductKitLineGroup"] = "2" })),
            };
            // Product 103 has number "P-103", which shows that relations are staged by product
            // number, not entity id.
            kit.Links["ProductRelated"] = new List<DataTransferLink> { To(Entity(103, "Product", new Dictionary<string, object> { ["ProductNumber"] = "P-103" })) };

            // The image's three links make media files for node 10, product 100 and item 200.
            var image = Entity(500, "Resource", new Dictionary<string, object>
            {
                ["Url"] = "http://media/500", ["ResourceFilename"] = "chair.jpg", ["ResourceType"] = "Image",
            });
            image.Links["ChannelNodeResource"] = new List<DataTransferLink> { To(furniture, 1) };
            image.Links["ProductResource"] = new List<DataTransferLink> { To(product, 2) };
            image.Links["ItemResource"] = new List<DataTransferLink> { To(item200, 3) };
            // The manual has no ResourceType. Its link to a deleted product 101 is staged as a
            // DeleteProductMedia file.
            var manual = Entity(501, "Resource", new Dictionary<string, object> { ["Url"] = "http://media/501", ["ResourceFilename"] = "manual.pdf" });
            manual.Links["ProductResource"] = new List<DataTransferLink>
            {
                To(product, 4),
                To(Entity(101, "Product", new Dictionary<string, object> { ["ProductNumber"] = "101" }, deleted: true)),
            };

            // Only six entities are at the top level; items, nodes, related products and link
            // entities are reached through children and links.
            return new List<DataTransferEntity> { channel, product, deleted, kit, image, manual };
        }

        [Fact]
        public void Runner_stages_store_tree_products_deletions_kits_and_media()
        {
            using var server = new ChangeSetServer(SampleChangeSet());
            var config = StorefrontSetup.WriteConfig(server.Url);

            // Arguments are the config path, store id, group and set; 0 means the run succeeded.
            Assert.Equal(0, Runner.Main(new[] { config, "store1", "g1", "3" }));

            var folder = StorefrontSetup.StagingFolder(config, "store1");
            // Ordinal order of file names: categories, media per parent id (m_), product (p_),
            // deleted product (pd_), kit (pk_) and the store.
            Assert.Equal(
                new[] { "categories", "m_10", "m_100", "m_101", "m_200", "p_100", "pd_102", "pk_300", "store" },
                Directory.GetFiles(folder).Select(Path.GetFileNameWithoutExtension).OrderBy(k => k, StringComparer.Ordinal));
            Assert.Equal("Store", (string)StorefrontSetup.Staged(folder, "store")["Type"]);
            Assert.Equal("g1", (string)StorefrontSetup.Staged(folder, "store")["Group"]);
            // Group and set come from the command line, "g1" and 3.
            Assert.Equal(3, (int)StorefrontSetup.Staged(folder, "store")["Set"]);
            Assert.Equal("Sample Store", (string)StorefrontSetup.Data(folder, "store")["Name"]);

            var categories = StorefrontSetup.Data(folder, "categories")["Categories"];
            Assert.Equal(new[] { "10", "11" }, categories.Select(c => (string)c["RecordId"]));
            // Node 10 has no parent category even though it sits under the channel, so its
            // ParentCategory is null.
            Assert.Equal(new string[] { null, "10" }, categories.Select(c => (string)c["ParentCategory"]));

            var product = StorefrontSetup.Data(folder, "p_100");
            Assert.Equal("11", (string)product["CategoryId"]);
            // Variations follow the product's children in order.
            Assert.Equal(new[] { "200", "201" }, product["Variations"].Select(v => (string)v["RecordId"]));
            Assert.Equal("101", (string)product["Relations"].Single()["RelatedProductRecordId"]);
            var name = product["Properties"].Single(p => (string)p["KeyName"] == "ProductName");
            Assert.Equal("Stol", (string)name["Value"]["Values"]["sv"]);
            var color = product["Properties"].Single(p => (string)p["KeyName"] == "ProductColor")["Value"]["Values"];
            Assert.Equal(@"{""red"":""Red"",""code"":""R1""}", color["en"].ToString(Newtonsoft.Json.Formatting.None));
            Assert.Equal(@"{""red"":""Röd""}", color["sv"].ToString(Newtonsoft.Json.Formatting.None));
            var itemTypes = product["Variations"][0]["Properties"].ToDictionary(p => (string)p["KeyName"], p => (PropertyType)(int)p["PropertyType"]);
            Assert.Equal(PropertyType.String, itemTypes["ItemNumber"]);
            Assert.Equal(PropertyType.Decimal, itemTypes["ItemWeight"]);
            Assert.Equal(PropertyType.Long, itemTypes["ItemStock"]);
            Assert.Equal(PropertyType.Boolean, itemTypes["ItemActive"]);
            Assert.Equal(PropertyType.Other, itemTypes["ItemNote"]);
            // The last property staged for the product has type String.
            Assert.Equal(PropertyType.String, product["Properties"].Select(p => (PropertyType)(int)p["PropertyType"]).Last());
            Assert.Equal("102", (string)StorefrontSetup.Data(folder, "pd_102")["RecordId"]);

            // The kit carries the same set number as the store.
            Assert.Equal(3, (int)StorefrontSetup.Staged(folder, "pk_300")["Set"]);
            var kit = StorefrontSetup.Data(folder, "pk_300");
            Assert.Equal(new[] { "1", "2" }, kit["ProductKitGroups"].Select(g => (string)g["GroupName"]));
            Assert.Equal(new[] { "200", "201" }, kit["ProductKitGroups"][1]["RecordIds"].Select(r => (string)r));
            // Keys of the variation map are group names, and its ids are numbers, while RecordIds
            // are strings.
            Assert.Equal(new long[] { 200, 201 }, kit["ProductKitToVariationMap"]["2"].Select(r => (long)r));
            Assert.Equal("P-103", (string)kit["Relations"].Single()["RelatedProductRecordId"]);

            var productMedia = StorefrontSetup.Data(folder, "m_100")["Media"];
            // The image URL gets /Preview before the #filename part and the manual's doesn't; both
            // end with # and the file name.
            Assert.Equal(new[] { "http://media/500/Preview#chair.jpg", "http://media/501#manual.pdf" }, productMedia.Select(m => (string)m["Url"]));
            Assert.Equal("Image", (string)productMedia[0]["AssetType"]);
            Assert.Equal("ChannelNodeMedia", (string)StorefrontSetup.Staged(folder, "m_10")["Type"]);
            Assert.Equal("DeleteProductMedia", (string)StorefrontSetup.Staged(folder, "m_101")["Type"]);
            // The delete media file points at the deleted product 101 as its parent.
            Assert.Equal("101", (string)StorefrontSetup.Data(folder, "m_101")["ParentRecordId"]);
        }

        [Fact]
        public void Peek_calls_once_and_pop_repeats_until_a_short_batch()
        {
            using (var server = new ChangeSetServer(SampleChangeSet()))
            {
                // WriteConfig swaps text in the config; here pop is off and the batch size is 2.
                var config = StorefrontSetup.WriteConfig(server.Url, ("enablePop=\"true\"", "enablePop=\"false\""), ("httpClientBatchSize=\"100\"", "httpClientBatchSize=\"2\""));
                Runner.Main(new[] { config, "store1" });

                // A peek makes one request with max=1000000 and ignores the batch size.
                var request = Assert.Single(server.Requests);
                Assert.Equal("peek=true&max=1000000&storeid=store1", request.Body);
                // The header is Basic with base64 of "apikey:" and the key.
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("apikey:storefront-key")), request.Authorization);
            }

            using (var server = new ChangeSetServer(SampleChangeSet()))
            {
                var config = StorefrontSetup.WriteConfig(server.Url, ("httpClientBatchSize=\"100\"", "httpClientBatchSize=\"2\""));
                Runner.Main(new[] { config, "store1" });

                // Popping six entries in batches of two gives 2, 2, 2 and then 0; the third full
                // batch forces a fourth call, so four requests.
                Assert.Equal(Enumerable.Repeat("peek=false&max=2&storeid=store1", 4), server.Requests.Select(r => r.Body));
                // The kit, the fourth entity, is still staged after the popping.
                Assert.True(File.Exists(Path.Combine(StorefrontSetup.StagingFolder(config, "store1"), "pk_300.json")));
            }
        }

        [Fact]
        public void Settings_are_read_from_the_config_file_and_handed_out_by_the_container()
        {
            // Port 1 only supplies an endpoint value; nothing here sends a request to it.
            var config = StorefrontSetup.WriteConfig("http://127.0.0.1:1/inbound/x");
            using var container = Runner.BuildContainer(config);

            var settings = container.GetInstance<IPmcInboundSettings>();
            var outbound = container.GetInstance<PmcConfigurationManager>().GetPmcOutboundSettings();

            Assert.True(settings.EnablePop);
            Assert.Equal("http://127.0.0.1:1/inbound/x", settings.Endpoint);
            Assert.Equal("storefront-key", settings.ApiKey);
            Assert.Equal("ProductKitLineGroup", settings.ProductKitGroupEntityTypeId);
            Assert.Equal(100, settings.HttpClientBatchSize);
            Assert.Equal(30000, settings.HttpClientTimeout);
            Assert.Equal("admin", outbound.Username);
            // The container registers four document handlers.
            Assert.Equal(4, container.GetAllInstances<IDocumentHandler>().Count());
        }

        [Fact]
        public void A_product_without_a_category_stops_the_import()
        {
            // The orphan product has no ParentCategories.
            var orphan = Entity(100, "Product", new Dictionary<string, object> { ["ProductNumber"] = "100" });
            using var server = new ChangeSetServer(new[] { orphan });
            var config = StorefrontSetup.WriteConfig(server.Url);
            using var container = Runner.BuildContainer(config);

            var error = Assert.Throws<InvalidOperationException>(() =>
                container.GetInstance<PmcCatalogStagingStep>().Execute(new ImportContext("store1", "g", 1), null));
            Assert.Contains("product not linked to category", error.Message);
        }
    }
}
