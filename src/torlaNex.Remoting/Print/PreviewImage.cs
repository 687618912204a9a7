/*
 * Data contract for a preview image's bytes, MIME type, width, height and resolution;
 * ImageAttributeValue embeds it.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class PreviewImage
    {
        [DataMember]
        public int height { get; set; }
        [DataMember]
        public byte[] image { get; set; }
        [DataMember]
        public string mimeType { get; set; }
        [DataMember]
        public int resolution { get; set; }
        [DataMember]
        public int width { get; set; }

    }
}
