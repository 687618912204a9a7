/*
 * Each collection property starts out empty, so a new container reads as empty rather than null.
 * CVL values are kept as lists under a CVL id key, and server settings map strings to strings.
 */
using System.Collections.Generic;
using System.Globalization;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Cache
{
    /// <summary>
    /// Storage for the cached model items; CacheHelper reads and changes it.
    /// </summary>
    public class CacheContainer
    {
        public List<EntityType> EntityTypes { get; set; } = new List<EntityType>();

        public List<LinkType> LinkTypes { get; set; } = new List<LinkType>();

        public List<Category> Categories { get; set; } = new List<Category>();

        public List<FieldSet> FieldSets { get; set; } = new List<FieldSet>();

        public List<FieldType> FieldTypes { get; set; } = new List<FieldType>();

        public List<CVL> CVLs { get; set; } = new List<CVL>();

        public Dictionary<string, List<CVLValue>> CVLValues { get; set; } = new Dictionary<string, List<CVLValue>>();

        public List<CultureInfo> Languages { get; set; } = new List<CultureInfo>();

        public Dictionary<string, string> ServerSettings { get; set; } = new Dictionary<string, string>();
    }
}
