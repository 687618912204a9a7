using System.Collections.Generic;

namespace torlaNex.Remoting.Query
{
	/// <summary>
	/// ComplexQuery
	/// </summary>
	public class ComplexQuery
	{
		/// <summary>
		/// Gets or sets the SystemQuery
		/// </summary>
		public SystemQuery SystemQuery { get; set; }

		/// <summary>
		/// Gets or sets the EntityTypeId
		/// </summary>
		public string EntityTypeId { get; set; }

		/// <summary>
		/// Gets or sets the ChannelId
		/// </summary>
		public int? ChannelId { get; set; }

		/// <summary>
		/// Gets or sets the DataQuery
		/// </summary>
		public Query DataQuery { get; set; }

		/// <summary>
		/// Gets or sets the LinkQuery
		/// </summary>
		public LinkQuery LinkQuery { get; set; }

		/// <summary>
		/// Gets or sets the CompletenessQuery
		/// </summary>
		public CompletenessQuery CompletenessQuery { get; set; }

		/// <summary>
		/// Gets or sets the SpecificationQuery
		/// </summary>
		public SpecificationQuery SpecificationQuery { get; set; }
	}


	/// <summary>
	/// Criteria
	/// </summary>
	public class Criteria
	{
		/// <summary>
		/// Gets or sets the Operator
		/// </summary>
		public Operator Operator { get; set; }

		/// <summary>
		/// Gets or sets the FieldTypeId
		/// </summary>
		public string FieldTypeId { get; set; }

		/// <summary>
		/// Gets or sets the Language
		/// </summary>
		public string Language { get; set; }

		/// <summary>
		/// Gets or sets the Value
		/// </summary>
		public object Value { get; set; }

		/// <summary>
		/// Gets or sets the Interval
		/// </summary>
		public bool? Interval { get; set; }
	}

	/// <summary>
	/// LinkQuery
	/// </summary>
	public class LinkQuery
	{
		/// <summary>
		/// Gets or sets the LinkTypeId
		/// </summary>
		public string LinkTypeId { get; set; }

		/// <summary>
		/// Gets or sets the SourceEntityTypeId
		/// </summary>
		public string SourceEntityTypeId { get; set; }

		/// <summary>
		/// Gets or sets the TargetEntityTypeId
		/// </summary>
		public string TargetEntityTypeId { get; set; }

		/// <summary>
		/// Gets or sets the Direction
		/// </summary>
		public LinkDirection Direction { get; set; }

		/// <summary>
		/// Gets or sets the SourceCriteria
		/// </summary>
		public List<Criteria> SourceCriteria { get; set; }

		/// <summary>
		/// Gets or sets the TargetCriteria
		/// </summary>
		public List<Criteria> TargetCriteria { get; set; }
	}

	/// <summary>
	/// Query by criteria
	/// </summary>
	public class Query
	{
		/// <summary>
		/// The join type for criteria in query
		/// </summary>
		public Join Join { get; set; }

		/// <summary>
		/// List of criteria
		/// </summary>
		public List<Criteria> Criteria { get; set; }

		/// <summary>
		/// A sub query
		/// </summary>
		public Query SubQuery { get; set; }
	}

	/// <summary>
	/// SpecificationQuery
	/// </summary>
	public class SpecificationQuery
	{
		/// <summary>
		/// The join type for criteria in query
		/// </summary>
		public Join Join { get; set; }

		/// <summary>
		/// List of criteria
		/// </summary>
		public List<Criteria> Criteria { get; set; }

		/// <summary>
		/// Gets or sets the EntityId
		/// </summary>
		public string EntityId { get; set; }
	}
}
