using System.Collections.Generic;

namespace torlaNex.Remoting.Query
{
	/// <summary>
	/// CompletenessQuery
	/// </summary>
	public class CompletenessQuery
	{
		/// <summary>
		///     Gets or sets the CompletenessDefinitionId
		/// </summary>
		public int CompletenessDefinitionId { get; set; }

		/// <summary>
		///     Gets or sets the ChannelId
		/// </summary>
		public int? ChannelId { get; set; }

		/// <summary>
		///     Gets or sets the Rules
		/// </summary>
		public List<CompletenessQueryRule> Rules { get; set; }

		/// <summary>
		///     Gets or sets the Groups
		/// </summary>
		public List<CompletenessQueryGroup> Groups { get; set; }
	}

	/// <summary>
	/// CompletenessQueryGroup
	/// </summary>
	public class CompletenessQueryGroup
	{
		/// <summary>
		/// Identifies the completeness group whose state is matched against IsComplete.
		/// </summary>
		public int CompletenessGroupId { get; set; }

		/// <summary>
		/// Required completeness state for the group.
		/// </summary>
		public bool IsComplete { get; set; }
	}

	/// <summary>
	/// CompletenessQueryRule
	/// </summary>
	public class CompletenessQueryRule
	{
		/// <summary>
		/// Identifies the completeness rule whose state is matched against IsComplete.
		/// </summary>
		public int CompletenessRuleId { get; set; }

		/// <summary>
		/// Required completeness state for the rule.
		/// </summary>
		public bool IsComplete { get; set; }
	}
}
