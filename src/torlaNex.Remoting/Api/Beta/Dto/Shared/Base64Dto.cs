/*
 * Carries text or raw bytes as a Base64 string, which is the only member the data contract
 * serializes. The constructors encode on the way in, and the two read-only properties decode again
 * on every read. A null or empty Based64 reads back as an empty string or an empty array instead
 * of failing.
 */
using System.Runtime.Serialization;
using System.Text;

namespace torlaNex.Remoting.Api.Beta.Dto.Shared
{
    [System.Serializable]
    [DataContract]
    public class Base64Dto
    {
        public Base64Dto()
        {
            Based64 = string.Empty;
        }

        public Base64Dto(string utf8Text)
        {
            // For example, "Hi" becomes the UTF-8 bytes 0x48 0x69, which encode to "SGk=".
            Based64 = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(utf8Text));
        }

        public Base64Dto(byte[] textArray)
        {
            Based64 = System.Convert.ToBase64String(textArray);
        }

        [DataMember]
        public string Based64 { get; set; }

        [IgnoreDataMember]
        public string Utf8Text
        {
            get
            {
                if (!string.IsNullOrEmpty(Based64))
                {
                    // If Based64 was assigned directly with text that is not valid Base64,
                    // FromBase64String throws a FormatException here.
                    byte[] bytes = System.Convert.FromBase64String(Based64);
                    return Encoding.UTF8.GetString(bytes);
                }

                return string.Empty;
            }
        }

        [IgnoreDataMember]
        public byte[] Utf8TextArray
        {
            get
            {
                if (!string.IsNullOrEmpty(Based64))
                {
                    byte[] bytes = System.Convert.FromBase64String(Based64);
                    return bytes;
                }

                return new byte[0];
            }
        }
    }
}
