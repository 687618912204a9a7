/*
 * Checks EntityJsonConvert.Deserialize, which reads entity JSON with System.Text.Json. Each kind
 * of JSON value in a field's Data becomes a matching .NET value, an object with a stringMap
 * becomes a LocaleString, and JSON of the wrong shape or cut short makes it throw.
 */
using System;
using System.Globalization;
using System.Text.Json;
using torlaNex.Remoting.Exceptions;
using torlaNex.Remoting.Json;
using torlaNex.Remoting.Objects;
using Xunit;

namespace BackEnd.Tests.Remoting
{
    public class EntityJsonConvertTests
    {
        [Fact]
        public void Deserialize_reads_fields_of_each_data_type()
        {
            // The seven fields are checked by index, in this order.
            const string json = @"{""Id"":42,""Fields"":[
                {""EntityId"":42,""Data"":""SKU-1""},
                {""EntityId"":42,""Data"":7},
                {""EntityId"":42,""Data"":3000000000},
                {""EntityId"":42,""Data"":true},
                {""EntityId"":42,""Data"":""2024-05-01T10:00:00""},
                {""EntityId"":42,""Data"":null},
                {""EntityId"":42,""Data"":{""stringMap"":{""en"":""Chair"",""sv"":""Stol""}}}]}";

            var entity = EntityJsonConvert.Deserialize(json);

            Assert.Equal(42, entity.Id);
            Assert.Equal("SKU-1", entity.Fields[0].Data);
            // 7 fits in an int and comes back as int.
            Assert.Equal(7, entity.Fields[1].Data);
            // 3000000000 is above the int range, so it comes back as the double 3.0E9.
            Assert.Equal(3.0E9, entity.Fields[2].Data);
            Assert.Equal(true, entity.Fields[3].Data);
            // A string in ISO date form comes back as a DateTime, not as text.
            Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), entity.Fields[4].Data);
            Assert.Null(entity.Fields[5].Data);
            // The stringMap object gives a LocaleString holding exactly its two languages.
            var name = Assert.IsType<LocaleString>(entity.Fields[6].Data);
            Assert.Equal("Chair", name[new CultureInfo("en")]);
            Assert.Equal("Stol", name[new CultureInfo("sv")]);
            Assert.Equal(2, name.Languages.Count);
        }

        [Fact]
        public void Deserialize_refuses_a_token_where_a_value_belongs()
        {
            // An array where a field value belongs makes it throw JsonTokenNotFoundException.
            Assert.Throws<JsonTokenNotFoundException>(() => EntityJsonConvert.Deserialize(@"{""Fields"":[{""Data"":[1]}]}"));
        }

        [Fact]
        public void Deserialize_of_a_locale_string_that_never_closes_fails()
        {
            // Input cut off inside a locale string throws JsonException or a subtype, which is why
            // ThrowsAny is used.
            Assert.ThrowsAny<JsonException>(() => EntityJsonConvert.Deserialize(@"{""Fields"":[{""Data"":{""stringMap"":{""en"":""x""}"));
        }
    }
}
