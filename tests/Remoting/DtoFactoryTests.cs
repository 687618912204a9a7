/*
 * Checks DtoFactory's conversion between Entity and DtoEntity. Fields travel as wire text chosen
 * by their DataType and come back typed, and links are resolved against the link types passed in.
 * Text that doesn't parse becomes null for some data types, is still accepted for others, and
 * throws for Double, as the second test traces case by case.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using torlaNex.Remoting.Dto;
using torlaNex.Remoting.Objects;
using Xunit;

namespace BackEnd.Tests.Remoting
{
    public class DtoFactoryTests
    {
        /// <summary>
        /// Culture used as the key when the locale string is filled and read.
        /// </summary>
        private static readonly CultureInfo English = new CultureInfo("en");

        /// <summary>
        /// Builds a new Product entity type on each call, with one field type for each of the data
        /// types tested plus an Integer field that supports expressions.
        /// </summary>
        private static EntityType ProductType()
        {
            var type = new EntityType("Product")
            {
                FieldTypes = new List<FieldType>
                {
                    new FieldType("ProductNumber", "Product", DataType.String, null),
                    new FieldType("ProductName", "Product", DataType.LocaleString, null),
                    new FieldType("ProductWeight", "Product", DataType.Double, null),
                    new FieldType("ProductStock", "Product", DataType.Integer, null),
                    new FieldType("ProductActive", "Product", DataType.Boolean, null),
                    new FieldType("ProductLaunch", "Product", DataType.DateTime, null),
                    new FieldType("ProductColor", "Product", DataType.CVL, null),
                    new FieldType("ProductFormula", "Product", DataType.Integer, null) { ExpressionSupport = true },
                },
                LinkTypes = new List<LinkType>(),
            };
            return type;
        }

        [Fact]
        public void Entity_travels_to_its_dto_and_back_with_typed_fields_and_links()
        {
            var type = ProductType();
            var linkType = new LinkType { Id = "ProductProduct", SourceEntityTypeId = "Product", TargetEntityTypeId = "Product" };
            var name = new LocaleString();
            name[English] = "Chair";
            // The entity gets its fields from the type, which is why GetField finds each field
            // below.
            var entity = Entity.CreateEntity(type);
            entity.Id = 5;
            entity.LoadLevel = LoadLevel.DataAndLinks;
            entity.GetField("ProductNumber").Data = "P-5";
            entity.GetField("ProductName").Data = name;
            entity.GetField("ProductWeight").Data = 3.5;
            entity.GetField("ProductStock").Data = 12;
            entity.GetField("ProductActive").Data = true;
            entity.GetField("ProductLaunch").Data = new DateTime(2024, 5, 1, 10, 30, 0);
            entity.GetField("ProductColor").Data = "red";
            // The Integer field holds formula text because its field type has ExpressionSupport.
            entity.GetField("ProductFormula").Data = "=[ProductStock]*2";
            var target = Entity.CreateEntity(type);
            target.Id = 6;
            target.LoadLevel = LoadLevel.Shallow;
            var source = Entity.CreateEntity(type);
            source.Id = 5;
            source.LoadLevel = LoadLevel.Shallow;
            // Source and target are shallow entities; the link also carries id 9 and index 2, and
            // the index is checked after the round trip.
            entity.Links = new List<Link> { new Link { Id = 9, LinkType = linkType, Source = source, Target = target, Index = 2 } };

            var dto = DtoFactory.DtoFromEntity(entity);
            // A double goes on the wire with a point as decimal separator, so 3.5 becomes "3.5".
            Assert.Equal("3.5", dto.GetField("ProductWeight").Data);
            // Dates use "yyyy-MM-dd HH:mm:ss": 1 May 2024 10:30 becomes "2024-05-01 10:30:00".
            Assert.Equal("2024-05-01 10:30:00", dto.GetField("ProductLaunch").Data);
            // The formula stays as text instead of being parsed as an integer.
            Assert.Equal("=[ProductStock]*2", dto.GetField("ProductFormula").Data);
            // Only containment is checked, so how the locale string is encoded on the wire isn't
            // pinned down here.
            Assert.Contains("Chair", dto.GetField("ProductName").Data);

            // The entity type and link type lists are what the ids in the DTO are resolved
            // against.
            var back = DtoFactory.EntityFromDto(dto, new List<EntityType> { type }, new List<LinkType> { linkType });

            Assert.Equal("P-5", back.GetField("ProductNumber").Data);
            Assert.Equal("Chair", ((LocaleString)back.GetField("ProductName").Data)[English]);
            Assert.Equal(3.5, back.GetField("ProductWeight").Data);
            Assert.Equal(12, back.GetField("ProductStock").Data);
            Assert.Equal(true, back.GetField("ProductActive").Data);
            Assert.Equal(new DateTime(2024, 5, 1, 10, 30, 0), back.GetField("ProductLaunch").Data);
            Assert.Equal("red", back.GetField("ProductColor").Data);
            Assert.Equal("=[ProductStock]*2", back.GetField("ProductFormula").Data);
            var link = Assert.Single(back.Links);
            // The link type comes back as the same LinkType passed in.
            Assert.Equal(linkType, link.LinkType);
            Assert.Equal(6, link.Target.Id);
            Assert.Equal(2, link.Index);
        }

        [Fact]
        public void Wire_text_that_does_not_parse_gives_null_or_throws_per_data_type()
        {
            var type = ProductType();
            var dto = new DtoEntity
            {
                EntityTypeId = "Product",
                DateCreated = "2024-05-01 10:30:00",
                LastModified = "2024-05-01 10:30:00",
                LoadLevel = LoadLevel.DataOnly,
                Fields = new List<DtoField>
                {
                    new DtoField { FieldTypeId = "ProductStock", Data = "many", LastModified = "2024-05-01 10:30:00" },
                    new DtoField { FieldTypeId = "ProductActive", Data = "2", LastModified = "2024-05-01 10:30:00" },
                    new DtoField { FieldTypeId = "ProductWeight", Data = "3,5", LastModified = "2024-05-01 10:30:00" },
                    new DtoField { FieldTypeId = "ProductNumber", Data = "", LastModified = "2024-05-01 10:30:00" },
                    new DtoField { FieldTypeId = "ProductLaunch", Data = "2024-05-01 13.05.00", LastModified = "2024-05-01 10:30:00" },
                },
            };

            // Each DtoField below is checked by its position in Fields.
            var entity = DtoFactory.EntityFromDto(dto, new List<EntityType> { type }, new List<LinkType>());

            // "many" can't be read as an integer, so the field comes back null rather than
            // throwing.
            Assert.Null(entity.Fields[0].Data);
            // "2" for a Boolean field comes back as true.
            Assert.Equal(true, entity.Fields[1].Data);
            // "3,5" with a comma still gives 3.5.
            Assert.Equal(3.5, entity.Fields[2].Data);
            // An empty string for a String field stays an empty string, not null.
            Assert.Equal("", entity.Fields[3].Data);
            // A time written with dots, "13.05.00", is still read as 13:05:00.
            Assert.Equal(new DateTime(2024, 5, 1, 13, 5, 0), entity.Fields[4].Data);
            // A DTO whose entity type id is not in the list gives null.
            Assert.Null(DtoFactory.EntityFromDto(new DtoEntity { EntityTypeId = "Unknown" }, new List<EntityType> { type }, new List<LinkType>()));

            dto.Fields = new List<DtoField> { new DtoField { FieldTypeId = "ProductWeight", Data = "1,234.5", LastModified = "2024-05-01 10:30:00" } };
            // "1,234.5", with both separators, isn't accepted for a Double and throws
            // FormatException, unlike the null for the bad integer above.
            Assert.Throws<FormatException>(() => DtoFactory.EntityFromDto(dto, new List<EntityType> { type }, new List<LinkType>()));
        }
    }
}
