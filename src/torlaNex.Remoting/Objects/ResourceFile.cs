/*
 * Data contract for a stored file: raw bytes in Data, plus name, extension, size, creation time, a
 * Guid and a URL.
 */
using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
    [DataContract]
	public class ResourceFile
	{
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public byte[] Data { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string Extension { get; set; }

        [DataMember]
        public long FileSize { get; set; }

        [DataMember]
        public DateTime DateCreated { get; set; }

        [DataMember]
        public Guid Guid { get; set; }

        [DataMember]
        public string Url { get; set; }

		/// <summary>
		/// Shows FileName, or the type name when FileName is blank.
		/// </summary>
		public override string ToString()
		{
			if (string.IsNullOrWhiteSpace(FileName))
			{
				return base.ToString();
			}

			return FileName;
        }
    }
}
