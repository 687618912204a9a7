/*
 * The wire form of a category; its Name is a plain string, while Category's is a LocaleString.
 */
using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
	[Serializable]
	[DataContract]
	public class DtoCategory
	{
		[DataMember]
		public string Id { get; set; }

		[DataMember]
		public int Index { get; set; }

		[DataMember]
		public string Name { get; set; }
	}
}
