/*
 * Carries counts for one entity type: the total and how many were created or updated in the last
 * week.
 */
using System;

namespace torlaNex.Remoting.Objects
{
	public class EntityTypeStatistics
	{
		public String EntityTypeId { get; set; }

		public String Name { get; set; }

		public Int32 Total { get; set; }

		public Int32 NewLastWeek { get; set; }

		public Int32 UpdatedLastWeek { get; set; }
	}
}
