/*
 * Exercises the data, channel, model, utility, user and print facades of one RemoteManager against
 * the model served by PimFixture, checking concrete values read back from it. xUnit builds one
 * PimFixture for the whole class but a new class instance per test, so every test signs in again
 * yet shares the same server state. The writes go to field ItemSize of entity 210 and to connector
 * states whose ids start with Test_, and no other assertion in this class reads either of them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using torlaNex.Remoting;
using torlaNex.Remoting.Objects;
using Xunit;

namespace BackEnd.Tests.Pim
{
    /// <summary>
    /// The remoting facades against the stand-in's sample model.
    /// </summary>
    public class FacadeTests : IClassFixture<PimFixture>
    {
        /// <summary>
        /// Filled once per test instance; each facade below is reached through this one signed-in
        /// manager.
        /// </summary>
        private readonly RemoteManager manager;

        public FacadeTests(PimFixture pim)
        {
            // Signs in with the API key "storefront-key", the same key the inbound endpoint
            // accepts in InboundAndStorageTests.
            this.manager = pim.SignIn();
        }

        [Fact]
        public void Data_service_reads_entities_and_writes_fields()
        {
            var data = this.manager.DataService;
            // DataAndLinks is needed because the outbound links of the chair are checked below; a
            // data-only load would leave them out.
            var chair = data.GetEntity(100, LoadLevel.DataAndLinks);
            Assert.Equal("Stol", ((LocaleString)chair.GetField("ProductName").Data)[new CultureInfo("sv")]);
            Assert.Equal("red", chair.GetField("ProductColor").Data);
            Assert.Equal(4.5, chair.GetField("ProductWeight").Data);
            // Filtered by link type because entity 100 also has ProductRelated and ProductResource
            // links, as the channel test shows.
            Assert.Equal(new[] { 200, 201 }, chair.OutboundLinks.Where(l => l.LinkType.Id == "ProductItem").Select(l => l.Target.Id));
            Assert.Equal("Chair", ((LocaleString)chair.DisplayName.Data)[new CultureInfo("en")]);

            // The missing id 999 is left out rather than failing the call, and here the result
            // keeps the order of the requested ids.
            Assert.Equal(new[] { 200, 210 }, data.GetEntities(new List<int> { 200, 210, 999 }, LoadLevel.DataOnly).Select(e => e.Id));
            Assert.Equal(1, data.GetEntityByUniqueValue("ChannelStoreId", "store1", LoadLevel.DataOnly).Id);
            // A unique value that matches nothing gives null, not an exception.
            Assert.Null(data.GetEntityByUniqueValue("ChannelStoreId", "nowhere", LoadLevel.DataOnly));
            // Entity 900 is the link entity of the kit link from 300, so the single link found
            // through it has 300 as its source.
            Assert.Equal(300, data.GetLinksForLinkEntity(900).Single().Source.Id);
            // Only the first seven characters are compared, so any host and path in MainPictureUrl
            // pass.
            Assert.Equal("http://", data.GetEntity(500, LoadLevel.DataOnly).MainPictureUrl.Substring(0, 7));

            // Single throws if entity 210 has no ItemSize field or more than one.
            var size = data.GetAllFieldsByFieldType("ItemSize").Single(f => f.EntityId == 210);
            size.Data = 140;
            // The field is changed locally and then pushed; re-reading entity 210 proves the
            // server stored 140 and not only the local copy.
            data.UpdateFieldsForEntity(new List<Field> { size });
            Assert.Equal(140, data.GetEntity(210, LoadLevel.DataOnly).GetField("ItemSize").Data);
        }

        [Fact]
        public void Channel_service_answers_from_the_channel_structure()
        {
            var channel = this.manager.ChannelService;
            Assert.Equal(new[] { "Channel", "ChannelNode", "Product", "Item", "Resource", "ProductKit" }, channel.GetAllEntityTypesForChannel(1));
            Assert.Equal(new[] { 100, 101 }, channel.GetEntityIdsForChannelAndEntityType(1, "Product"));
            // Product 100 sits under node 11 and also under kit 300 in node 12, so it has two
            // structure paths.
            Assert.Equal(new[] { "1/10/11/100", "1/10/12/300/100" }, channel.GetAllStructureEntitiesForEntityInChannel(1, 100).Select(s => s.Path));
            // Entities can show up on several paths below 1/10/12/, so ids are made distinct
            // before the first six are compared, in the order returned.
            Assert.Equal(new[] { 12, 101, 210, 501, 300, 100 }, channel.GetAllChannelStructureEntitiesFromPath("1/10/12/").Select(s => s.EntityId).Distinct().Take(6));
            Assert.True(channel.EntityExistsInChannel(1, 502));
            Assert.False(channel.EntityExistsInChannel(1, 102));
            Assert.Equal(new[] { 11, 300 }, channel.GetInboundLinksForEntity(1, 100).Select(l => l.Source.Id));
            // ProductItem appears twice because the chair links to items 200 and 201.
            Assert.Equal(new[] { "ProductItem", "ProductItem", "ProductRelated", "ProductResource" }, channel.GetOutboundLinksForEntity(1, 100).Select(l => l.LinkType.Id));
            Assert.Equal(900, channel.GetOutboundLinksForEntityAndLinkType(1, 300, "ProductKitProduct").Single().LinkEntity.Id);
            // A channel that doesn't hold the entity gives an empty list, not an error.
            Assert.Empty(channel.GetInboundLinksForEntity(2, 100));
        }

        [Fact]
        public void Model_service_reads_types_and_cvl_values()
        {
            var model = this.manager.ModelService;
            Assert.Equal("ProductKitLine", model.GetLinkType("ProductKitItem").LinkEntityTypeId);
            // Twelve is the number of link types in the whole model, not only those used in
            // channel 1.
            Assert.Equal(12, model.GetAllLinkTypes().Count);
            // Field type settings are a string dictionary, so the flag is compared as the text
            // "true".
            Assert.Equal("true", model.GetAllFieldTypes().Single(f => f.Id == "ProductInternalNote").Settings["IgnoreFieldInExport"]);
            var oak = model.GetCVLValuesForCVL("Color").Single(v => v.Key == "oak");
            // CVL values hold a LocaleString, read here for Swedish.
            Assert.Equal("Ek", ((LocaleString)oak.Value)[new CultureInfo("sv")]);
        }

        [Fact]
        public void Utility_service_keeps_connector_states()
        {
            var utility = this.manager.UtilityService;
            // The returned object carries the Id the server assigned, which the later update and
            // delete use.
            var added = utility.AddConnectorState(new ConnectorState { ConnectorId = "Test_1", Data = "{}", Created = DateTime.UtcNow });
            utility.AddConnectorState(new ConnectorState { ConnectorId = "Test_2", Data = "[]" });
            added.Data = "{\"x\":1}";
            // The update is found by the Id of the added state; the check below shows the new Data
            // replaced the old.
            utility.UpdateConnectorState(added);

            Assert.Equal("{\"x\":1}", utility.GetAllConnectorStatesForConnector("Test_1").Single().Data);
            // DeleteConnectorState returns true when it removed a row.
            Assert.True(utility.DeleteConnectorState(added.Id));
            Assert.Empty(utility.GetAllConnectorStatesForConnector("Test_1"));
            // Only ids starting with Test_ are kept, because the shared model can hold other
            // connector states.
            Assert.Equal(new[] { "Test_2" }, utility.GetAllConnectorStates().Select(s => s.ConnectorId).Where(c => c.StartsWith("Test_")));
        }

        [Fact]
        public void User_and_print_services_read_users_and_editions()
        {
            Assert.Equal("admin@example.com", this.manager.UserService.GetUserByUsername("admin").Email);
            // An unknown username gives null.
            Assert.Null(this.manager.UserService.GetUserByUsername("nobody"));
            // The lowercase text property is the edition's name as the print service exposes it.
            Assert.Equal("Spring catalogue", this.manager.PrintService.GetAllEditions().Single().text);
        }
    }
}
