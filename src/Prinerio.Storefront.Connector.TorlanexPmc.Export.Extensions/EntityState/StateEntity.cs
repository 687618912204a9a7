/*
 * Holds the exported state of one entity: its id, type, display name, field values keyed by name
 * and its specification fields.
 */
using System.Collections.Generic;

namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions.EntityState
{
    public class StateEntity
    {
        /// <summary>
        /// Starts both collections empty so callers can add to them without null checks.
        /// </summary>
        public StateEntity()
        {
			Fields = new Dictionary<string, object>();
			SpecificationFields = new List<StateSpecificationField>();
		}

		public int EntityId { get; set; }

		public string EntityTypeId { get; set; }

		public string DisplayName { get; set; }

		public Dictionary<string, object> Fields { get; set; }

		public List<StateSpecificationField> SpecificationFields { get; set; }
	}
}
