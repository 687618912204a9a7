/*
 * Data contract for an image attribute value. To the inherited identifier it adds size, format,
 * metadata pairs, a PreviewImage, and references by path, URL and resource file id.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{

    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class ImageAttributeValue : BaseAttributeValue
    {

        [DataMember]
        public string extension { get; set; }

        [DataMember]
        public long filesize { get; set; }

        [DataMember]
        public int height { get; set; }

        /// <summary>
        /// Held as a byte array, which DataContractSerializer writes inline as base64.
        /// </summary>
        [DataMember]
        public byte[] imageStream { get; set; }

        [DataMember]
        public MetadataPair[] metadata { get; set; }

        [DataMember]
        public string mimeType { get; set; }

        [DataMember]
        public string path { get; set; }

        [DataMember]
        public PreviewImage previewImage { get; set; }

        [DataMember]
        public int resolution { get; set; }

        [DataMember]
        public int width { get; set; }

        [DataMember]
        public int resourceFileId { get; set; }

        [DataMember]
        public string imageUrl { get; set; }
    }  
}
