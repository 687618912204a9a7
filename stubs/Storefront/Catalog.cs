// Stand-in for the storefront connector framework (Prinerio.Storefront.Connector), which can't be had here.
namespace Prinerio.Storefront.Connector.Common.Catalog
{
    using System.Collections.Generic;

    public interface ILanguageInformation
    {
        /// <summary>
        /// The store's languages, the default first.
        /// </summary>
        IReadOnlyCollection<string> Languages { get; }
    }

    public class LanguageInformation : ILanguageInformation
    {
        public LanguageInformation(IReadOnlyCollection<string> languages)
        {
            this.Languages = languages;
        }

        public IReadOnlyCollection<string> Languages { get; }
    }

    public enum PropertyType
    {
        Boolean,
        Decimal,
        Integer,
        Long,
        String,
        Other
    }

    /// <summary>
    /// A property's values by language.
    /// </summary>
    public class MultiLanguageValue
    {
        public Dictionary<string, object> Values { get; } = new Dictionary<string, object>();

        public void Add(object value, string language)
        {
            this.Values[language] = value;
        }

        /// <summary>
        /// A language that holds no value gives null.
        /// </summary>
        public object Get(string language)
        {
            return this.Values.TryGetValue(language, out var value) ? value : null;
        }
    }

    public interface IPropertyDto
    {
    }

    public class PropertyDto : IPropertyDto
    {
        public string KeyName { get; set; }

        public PropertyType PropertyType { get; set; }

        public MultiLanguageValue Value { get; } = new MultiLanguageValue();
    }

    public interface IRelationDto
    {
    }

    public class RelationDto : IRelationDto
    {
        public string RelationName { get; set; }

        public string RelatedProductRecordId { get; set; }
    }

    public class StoreDto
    {
        public string RecordId { get; set; }

        public string Name { get; set; }
    }

    public class CategoryNodeDto
    {
        public string Name { get; set; }

        public string ParentCategory { get; set; }

        public string RecordId { get; set; }

        public ICollection<IPropertyDto> Properties { get; set; }
    }

    public class CategoryTreeDto
    {
        public CategoryTreeDto(CategoryNodeDto[] categories)
        {
            this.Categories = categories;
        }

        public CategoryNodeDto[] Categories { get; }
    }

    public class EntryMediaDto
    {
        public string RecordId { get; set; }

        public bool IsPartial { get; set; }

        public MediaDto[] Media { get; set; }
    }

    public class MediaDto
    {
        public string AltText { get; set; }

        public ICollection<IPropertyDto> Properties { get; set; }

        public string AssetType { get; set; }

        public string Url { get; set; }

        public int SortOrder { get; set; }
    }

    public class MediaDeletionDto
    {
        public string ParentRecordId { get; set; }

        public string Url { get; set; }
    }

    public class ProductDto
    {
        public string RecordId { get; set; }

        public string ProductName { get; set; }

        public string CategoryId { get; set; }

        public IList<string> Categories { get; set; }

        public VariationDto[] Variations { get; set; }

        public ICollection<IPropertyDto> Properties { get; set; }

        public ICollection<IRelationDto> Relations { get; set; }

        public IDictionary<string, string> SerializedListings { get; set; }
    }

    public class ProductDeletionDto
    {
        public string RecordId { get; set; }
    }

    public class VariationDto
    {
        public string RecordId { get; set; }

        public string ProductNumber { get; set; }

        public IPropertyDto[] Properties { get; set; }
    }

    public class ProductKitDto
    {
        public string RecordId { get; set; }

        public string ProductKitName { get; set; }

        public string CategoryId { get; set; }

        public IList<string> Categories { get; set; }

        public IReadOnlyCollection<ProductKitGroup> ProductKitGroups { get; set; }

        public ICollection<IPropertyDto> Properties { get; set; }

        public ICollection<IRelationDto> Relations { get; set; }

        public IDictionary<long, IEnumerable<long>> ProductKitToVariationMap { get; set; }
    }

    public class ProductKitGroup
    {
        public string GroupName { get; set; }

        public List<string> RecordIds { get; set; }
    }
}
