/*
 * Data-contract model of one specification field type, with a parameterless constructor and a
 * convenience constructor. ToString shows the id and Clone makes a shallow copy.
 */
using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
    [DataContract]
    public class SpecificationFieldType : ICloneable
    {
        public SpecificationFieldType()
        {
        }

        /// <summary>
        /// Stores specificationTemplateId in EntityId, leaves OwnerEntityId at 0 and sets
        /// Multivalue and Mandatory to false explicitly. Name, Index and the other members keep
        /// their defaults.
        /// </summary>
        public SpecificationFieldType(string id, int specificationTemplateId, string dataType, string categoryId)
        {
            Id = id;
            DataType = dataType;
            CategoryId = categoryId;
            Multivalue = false;
            Mandatory = false;
            EntityId = specificationTemplateId;
        }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public int OwnerEntityId { get; set; }

        [DataMember]
        public int EntityId { get; set; }

        [DataMember]
        public LocaleString Name { get; set; }

        [DataMember]
        public string DataType { get; set; }

        [DataMember]
        public bool Mandatory { get; set; }

        [DataMember]
        public int Index { get; set; }

        [DataMember]
        public string CategoryId { get; set; }

        [DataMember]
        public string DefaultValue { get; set; }

        [DataMember]
        public string CVLId { get; set; }

        [DataMember]
        public string Format { get; set; }

        [DataMember]
        public bool Multivalue { get; set; }

        [DataMember]
        public bool Disabled { get; set; }

        [DataMember]
        public string Unit { get; set; }

        [DataMember]
        public string AdditionalData { get; set; }

        /// <summary>
        /// Falls back to the type name when Id is null, empty or whitespace.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrWhiteSpace(Id))
            {
                return base.ToString();
            }

            return Id;
        }

        /// <summary>
        /// MemberwiseClone is shallow, so the clone shares the same LocaleString Name object with
        /// the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
