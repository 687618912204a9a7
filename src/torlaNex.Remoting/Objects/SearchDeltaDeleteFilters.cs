/*
 * Filter for paging through delta delete records by exporter ids, delete types, a UTC date and
 * source entity ids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[Serializable]
	[DataContract]
	public class SearchDeltaDeleteFilters
	{
		[DataMember]
		public List<string> TargetExporterUniqueIds { get; set; }

		[DataMember]
		public List<DeltaDeleteType> DeleteTypes { get; set; }

		[DataMember]
		public DateTime? DeleteDateUtc { get; set; }

		[DataMember]
		public List<int> SourceEntityIds { get; set; }

		/// <summary>
		/// Page defaults to 1 and PageSize to 100000 only when the object is built with new. A
		/// deserialized instance missing these members gets 0.
		/// </summary>
		[DataMember]
		public int Page { get; set; } = 1;

		[DataMember]
		public int PageSize { get; set; } = 100000;
	}
}
