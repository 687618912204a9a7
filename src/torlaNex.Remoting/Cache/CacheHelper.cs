/*
 * The getters return the container's own collections, so changes made through a returned list or
 * dictionary go straight into the cache. Each Set method instead swaps a whole collection for the
 * one passed in. CVL values can also be replaced one CVL id at a time, and the two lookups find
 * them by CVL id, giving empty results for an id that is not cached.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Cache
{
    /// <summary>
    /// Gives the services access to the cached model items held in a CacheContainer.
    /// </summary>
    public class CacheHelper
    {
        /// <summary>
        /// The helper keeps no copy of its own, so a second helper built over the same container
        /// sees every change made through this one.
        /// </summary>
        private readonly CacheContainer cache;

        public CacheHelper(CacheContainer cache)
        {
            this.cache = cache;
        }

        public List<EntityType> EntityTypes
        {
            get
            {
                return this.cache.EntityTypes;
            }
        }

        public List<LinkType> LinkTypes
        {
            get
            {
                return this.cache.LinkTypes;
            }
        }

        public List<Category> Categories
        {
            get
            {
                return this.cache.Categories;
            }
        }

        public List<FieldSet> FieldSets
        {
            get
            {
                return this.cache.FieldSets;
            }
        }

        public List<FieldType> FieldTypes
        {
            get
            {
                return this.cache.FieldTypes;
            }
        }

        public List<CVL> CVLs
        {
            get
            {
                return this.cache.CVLs;
            }
        }

        public Dictionary<string, List<CVLValue>> CVLValues
        {
            get
            {
                return this.cache.CVLValues;
            }
        }

        public List<CultureInfo> Languages
        {
            get
            {
                return this.cache.Languages;
            }
        }

        /// <summary>
        /// There is no setter method for server settings; they change only through the dictionary
        /// this property returns.
        /// </summary>
        public Dictionary<string, string> ServerSettings
        {
            get
            {
                return this.cache.ServerSettings;
            }
        }

        public void SetEntityTypes(List<EntityType> entityTypes)
        {
            this.cache.EntityTypes = entityTypes;
        }

        public void SetLinkTypes(List<LinkType> linkTypes)
        {
            this.cache.LinkTypes = linkTypes;
        }

        public void SetCategories(List<Category> categories)
        {
            this.cache.Categories = categories;
        }

        public void SetFieldSets(List<FieldSet> fieldSets)
        {
            this.cache.FieldSets = fieldSets;
        }

        public void SetFieldTypes(List<FieldType> fieldTypes)
        {
            this.cache.FieldTypes = fieldTypes;
        }

        public void SetCVLs(List<CVL> cvls)
        {
            this.cache.CVLs = cvls;
        }

        /// <summary>
        /// Swaps the whole dictionary, so lists stored earlier with SetCVLValuesForKey are lost
        /// unless the new dictionary holds them.
        /// </summary>
        public void SetCVLValues(Dictionary<string, List<CVLValue>> cvlValues)
        {
            this.cache.CVLValues = cvlValues;
        }

        public void SetCVLValuesForKey(string cvlId, List<CVLValue> cvlValues)
        {
            // Adds the key or overwrites its list; a null cvlId throws ArgumentNullException from
            // the dictionary.
            this.cache.CVLValues[cvlId] = cvlValues;
        }

        public void SetLanguages(List<CultureInfo> languages)
        {
            this.cache.Languages = languages;
        }

        public CVLValue GetCvlValueByKey(string cvlId, string key)
        {
            // Compares Key with ordinal, case-sensitive equality and returns the first match, or
            // null when nothing matches or no list is cached for the CVL.
            return this.GetValuesForCvl(cvlId).FirstOrDefault(v => v.Key == key);
        }

        /// <summary>
        /// A CVL whose values are not cached gives an empty list.
        /// </summary>
        public List<CVLValue> GetValuesForCvl(string cvlId)
        {
            // On a miss a new empty list is made each time and is never stored, so adding to it
            // caches nothing.
            return this.CVLValues.TryGetValue(cvlId, out var values) ? values : new List<CVLValue>();
        }
    }
}
