/*
 * AttributeDefinition is a data contract with PascalCase members naming an attribute and its
 * flags. AttributeEntityType is a plain class, not marked as a data contract, that links an
 * attribute identifier to an entity type id.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class AttributeDefinition
    {
        /// <summary>
        /// Non-nullable, so an unset Id serializes as 0.
        /// </summary>
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public bool MetaAttribute { get; set; }

        [DataMember]
        public bool DefaultFetchStrategy { get; set; }

        [DataMember]
        public bool IsCustomAttribute { get; set; }

    }
    
    public class AttributeEntityType
    {
        public string AttributeIdentifier { get; set; }
        public string EntityTypeId { get; set; }
    }
}
