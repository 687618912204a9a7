/*
 * Data-contract unit with an integer id and a localized name.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
    [DataContract]
    public class Unit
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public LocaleString Name { get; set; }

        /// <summary>
        /// An Id of 0 falls back to the type name. Otherwise the id is formatted with the invariant
        /// culture, so 42 gives "42".
        /// </summary>
        public override string ToString()
        {
            if (this.Id == 0)
            {
                return base.ToString();
            }

            return this.Id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
