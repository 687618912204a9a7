/*
 * The schema has one top element, named by the entity type's Id, whose anonymous complex type is a
 * sequence. Field elements come first, in FieldTypes order, and link elements follow them.
 * XmlTypeName maps each field's data type to an XSD built-in type, and the schema is compiled
 * before it is returned.
 */
using System.Xml;
using System.Xml.Schema;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Schemas
{
    /// <summary>
    /// Builds the XML schema of an entity type: one element per field type and, at the
    /// DataAndLinks level, one per outbound link type.
    /// </summary>
    public class StandardSchema
    {
        public XmlSchema GenerateSchemaFromEntity(EntityType entityType, LoadLevel loadLevel, RemoteManager manager)
        {
            var schema = new XmlSchema { ElementFormDefault = XmlSchemaForm.Qualified };
            var sequence = new XmlSchemaSequence();
            foreach (var fieldType in entityType.FieldTypes)
            {
                sequence.Items.Add(new XmlSchemaElement
                {
                    Name = fieldType.Id,
                    SchemaTypeName = new XmlQualifiedName(XmlTypeName(fieldType.DataType), XmlSchema.Namespace),
                    MinOccurs = fieldType.Mandatory ? 1 : 0
                });
            }

            if (loadLevel == LoadLevel.DataAndLinks)
            {
                foreach (var linkType in entityType.GetOutboundLinkTypes())
                {
                    // Each link type becomes an optional int element that may repeat without
                    // limit.
                    sequence.Items.Add(new XmlSchemaElement
                    {
                        Name = linkType.Id,
                        SchemaTypeName = new XmlQualifiedName("int", XmlSchema.Namespace),
                        MinOccurs = 0,
                        MaxOccursString = "unbounded"
                    });
                }
            }

            schema.Items.Add(new XmlSchemaElement { Name = entityType.Id, SchemaType = new XmlSchemaComplexType { Particle = sequence } });
            // With a null handler, Compile throws an XmlSchemaException on the first error instead
            // of reporting it.
            schema.Compile(null);
            return schema;
        }

        private static string XmlTypeName(string dataType)
        {
            // The string switch is case-sensitive: "Integer" and "File" give "int", while
            // "LocaleString", "CVL", "Xml", "String", "integer" or null all fall through to
            // "string".
            switch (dataType)
            {
                case DataType.Integer:
                case DataType.File:
                    return "int";
                case DataType.Double:
                    return "double";
                case DataType.DateTime:
                    return "dateTime";
                case DataType.Boolean:
                    return "boolean";
                default:
                    return "string";
            }
        }
    }
}
