/*
 * Data contract describing an edition through business unit, country, language and unit type
 * objects, plus text, version code and version name. DocumentEdition and Translation each embed
 * it.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class Edition
    {
        [DataMember]
        public BusinessUnit businessUnit { get; set; }

        /// <summary>
        /// Non-nullable bool, so an absent value deserializes as false.
        /// </summary>
        [DataMember]
        public bool commonLanguage { get; set; }

        [DataMember]
        public Country country { get; set; }

        [DataMember]
        public long? id { get; set; }

        [DataMember]
        public Language language { get; set; }

        [DataMember]
        public string text { get; set; }

        [DataMember]
        public UnitType unitType { get; set; }

        [DataMember]
        public string versionCode { get; set; }

        [DataMember]
        public string versionName { get; set; }
    }
}
