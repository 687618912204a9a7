/*
 * Holds one history record for an entity: the change set, when and by whom it was changed, the
 * action, and the field values involved.
 */
using System;
using System.Collections.Generic;

namespace torlaNex.Remoting.Objects
{
	public class EntityHistory
	{
		public int Id { get; set; }

		public int EntityId { get; set; }

		public int ChangeSet { get; set; }

		public DateTime ModifiedDate { get; set; }

		public string Username { get; set; }

		public string Action { get; set; }

		public List<Field> Fields { get; set; }
	}
}
