using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Query
{
	/// <summary>
	/// System Query for addressing system fileds on entity
	/// </summary>
	[DataContract]
	public class SystemQuery
	{
		/// <summary>
		/// Initializes a new instance of the SystemQuery class.
		/// </summary>
		public SystemQuery()
		{
			// Every filter starts unset, so HasValuesSet reports false on a new instance.
			this.EntityId = null;
			// EntityIdsList starts as an empty list rather than null, so SetEntityId can append
			// and HasValuesSet can read Count without a null check.
			this.EntityIdsList = new List<int?>();
			this.EntityTypeId = null;
			this.FieldSetId = null;
			this.LastModified = null;
			this.IntervalValueLastModified = null;
			this.IntervalValueCreated = null;
			this.Created = null;
			this.CreatedBy = null;
			this.ModifiedBy = null;
			this.LockedBy = null;
			// SegmentIds starts null, unlike EntityIdsList; HasValuesSet checks for null before
			// counting it.
			this.SegmentIds = null; 
		}

		/// <summary>
		/// Gets or sets the EntityId
		/// </summary>
		[DataMember]
		public int? EntityId { get; set; }

		/// <summary>
		/// Holds the entity ids for the EntityId filter. SetEntityId appends one id to this list
		/// and leaves the EntityId property unchanged.
		/// </summary>
		[DataMember]
		public List<int?> EntityIdsList { get; set; }

		/// <summary>
		/// Gets or sets the EntityTypeId
		/// </summary>
		[DataMember]
		public string EntityTypeId { get; set; }

		/// <summary>
		/// Gets or sets the FieldSetId
		/// </summary>
		[DataMember]
		public string FieldSetId { get; set; }

		/// <summary>
		/// Gets or sets the LastModified
		/// </summary>
		[DataMember]
		public DateTime? LastModified { get; set; }

		/// <summary>
		/// Gets or sets the IntervalValueLastModified
		/// </summary>
		[DataMember]
		public string IntervalValueLastModified { get; set; }

		/// <summary>
		/// Gets or sets the IntervalValueCreated
		/// </summary>
		[DataMember]
		public string IntervalValueCreated { get; set; }
		
		/// <summary>
		/// Gets or sets the Created
		/// </summary>
		[DataMember]
		public DateTime? Created { get; set; }

		/// <summary>
		/// Gets or sets the CreatedBy
		/// </summary>
		[DataMember]
		public string CreatedBy { get; set; }

		/// <summary>
		/// Gets or sets the ModifiedBy
		/// </summary>
		[DataMember]
		public string ModifiedBy { get; set; }

		/// <summary>
		/// Gets or sets the LockedBy
		/// </summary>
		[DataMember]
		public string LockedBy { get; set; }

		/// <summary>
		/// Gets or sets the Completeness
		/// </summary>
		[DataMember]
		public int? Completeness { get; set; }

		/// <summary>
		/// The operator fields are data members themselves, so deserialization writes them directly
		/// and the setter check in ValidateOperator does not run then.
		/// </summary>
		[DataMember]
		private Operator entityIdOperator;

		[DataMember]
		private Operator entityTypeIdOperator;

		[DataMember]
		private Operator fieldSetIdOperator;

		[DataMember]
		private Operator lastModifiedOperator;

		[DataMember]
		private Operator createdOperator;

		[DataMember]
		private Operator createdByOperator;

		[DataMember]
		private Operator modifiedByOperator;

		[DataMember]
		private Operator lockedByOperator;

		[DataMember]
		private Operator completenessOperator;

		[DataMember]
		private Operator segmentIdsOperator;

		[DataMember]
		private Operator publicationOperator;

		[DataMember]
		private Operator channelOperator;

		/// <summary>
		/// Gets or sets the Channel.
		/// </summary>
		/// <value>
		/// The channel.
		/// </value>
		[DataMember]
		public int? Channel { get; set; }

		/// <summary>
		/// Gets or sets the SegmentIds
		/// </summary>
		[DataMember]
		public List<int> SegmentIds { get; set; }

		/// <summary>
		/// Gets or sets the Publication
		/// </summary>
		[DataMember]
		public string Publication { get; set; }

		/// <summary>
		/// Each operator property checks its value against the operators allowed for its field
		/// before storing it, and throws ArgumentException otherwise.
		/// </summary>
		public Operator EntityIdOperator
		{
			get { return this.entityIdOperator; }
			set
			{
				ValidateOperator("EntityId", value);
				this.entityIdOperator = value;
			}
		}

		public Operator EntityTypeIdOperator
		{
			get
			{
				return entityTypeIdOperator;
			}
			set
			{
				ValidateOperator("EntityTypeId", value);
				entityTypeIdOperator = value;
			}
		}

		public Operator FieldSetIdOperator
		{
			get
			{
				return fieldSetIdOperator;
			}
			set
			{
				ValidateOperator("FieldSetId", value);
				fieldSetIdOperator = value;
			}
		}

		public Operator LastModifiedOperator
		{
			get
			{
				return lastModifiedOperator;
			}
			set
			{
				ValidateOperator("LastModified", value);
				lastModifiedOperator = value;
			}
		}

		public Operator CreatedOperator
		{
			get
			{
				return createdOperator;
			}
			set
			{
				ValidateOperator("Created", value);
				createdOperator = value;
			}
		}

		public Operator CreatedByOperator
		{
			get
			{
				return createdByOperator;
			}
			set
			{
				ValidateOperator("CreatedBy", value);
				createdByOperator = value;
			}
		}

		public Operator ModifiedByOperator
		{
			get
			{
				return modifiedByOperator;
			}
			set
			{
				ValidateOperator("ModifiedBy", value);
				modifiedByOperator = value;
			}
		}

		public Operator LockedByOperator
		{
			get
			{
				return lockedByOperator;
			}
			set
			{
				ValidateOperator("LockedBy", value);
				lockedByOperator = value;
			}
		}

		public Operator CompletenessOperator
		{
			get
			{
				return completenessOperator;
			}
			set
			{
				ValidateOperator("Completeness", value);
				completenessOperator = value;
			}
		}

		public Operator SegmentIdsOperator
		{
			get
			{
				return segmentIdsOperator;
			}
			set
			{
				ValidateOperator("SegmentIds", value);
				segmentIdsOperator = value;
			}
		}

		public Operator PublicationOperator
		{
			get
			{
				return publicationOperator;
			}
			set
			{
				ValidateOperator("Publication", value);
				publicationOperator = value;
			}
		}

		public Operator ChannelOperator
		{
			get
			{
				return channelOperator;
			}
			set
			{
				ValidateOperator("Channel", value);
				channelOperator = value;
			}
		}

		/// <summary>
		/// Appends to the existing list, so repeated calls gather several ids, duplicates included.
		/// The operator must be Operator.Equal.
		/// </summary>
		public void SetEntityId(int? entityId, Operator op)
		{
			this.EntityIdsList.Add(entityId);
			this.EntityIdOperator = op;
		}

		/// <summary>
		/// Replaces the whole list with the caller's instance. Passing null leaves EntityIdsList
		/// null, and HasValuesSet then throws when it reads Count.
		/// </summary>
		public void SetEntityIds(List<int?> entityIdsList, Operator op)
		{
			this.EntityIdsList = entityIdsList;
			this.EntityIdOperator = op;
		}

		/// <summary>
		/// Each Set method stores the value and its operator together. The operator assignment can
		/// throw, and by then the value is already stored.
		/// </summary>
		public void SetEntityTypeId(string entityTypeId, Operator op)
		{
			this.EntityTypeId = entityTypeId;
			this.EntityTypeIdOperator = op;
		}

		public void SetFieldSetId(string fieldSetId, Operator op)
		{
			this.FieldSetId = fieldSetId;
			this.FieldSetIdOperator = op;
		}

		public void SetLastModified(DateTime? lastModified, Operator op)
		{
			this.LastModified = lastModified;
			this.LastModifiedOperator = op;
		}

		public void SetCreated(DateTime? created, Operator op)
		{
			this.Created = created;
			this.CreatedOperator = op;
		}

		public void SetCreatedBy(string createdBy, Operator op)
		{
			this.CreatedBy = createdBy;
			this.CreatedByOperator = op;
		}

		public void SetModifiedBy(string modifiedBy, Operator op)
		{
			this.ModifiedBy = modifiedBy;
			this.ModifiedByOperator = op;
		}

		public void SetLockedBy(string lockedBy, Operator op)
		{
			this.LockedBy = lockedBy;
			this.LockedByOperator = op;
		}

		public void SetCompleteness(int? completeness, Operator op)
		{
			this.Completeness = completeness;
			this.CompletenessOperator = op;
		}

		/// <summary>
		/// Only Operator.ContainsAny or Operator.NotContainsAny pass the SegmentIds check.
		/// </summary>
		public void SetSegmentIds(List<int> segmentIds, Operator op)
		{
			this.SegmentIds = segmentIds;
			this.SegmentIdsOperator = op;
		}

		public void SetPublication(string publication, Operator op)
		{
			this.Publication = publication;
			// Assigns the backing field directly, so ValidateOperator is not called here.
			this.publicationOperator = op;
		}

		/// <summary>
		/// Reports whether any system filter is set. Checks run in order and return true at the
		/// first match; with nothing set the result is false.
		/// </summary>
		public bool HasValuesSet()
		{
			// A non-empty id list counts even if every entry in it is null.
			if (this.EntityIdsList.Count > 0)
			{
				return true;
			}

			// Strings count only when neither null nor empty, so setting "" is the same as leaving
			// the field unset.
			if (!string.IsNullOrEmpty(this.EntityTypeId))
			{
				return true;
			}

			if (!string.IsNullOrEmpty(this.FieldSetId))
			{
				return true;
			}

			if (this.LastModified != null)
			{
				return true;
			}

			if (this.Created != null)
			{
				return true;
			}

			if (!string.IsNullOrEmpty(this.CreatedBy))
			{
				return true;
			}

			if (!string.IsNullOrEmpty(this.ModifiedBy))
			{
				return true;
			}

			if (!string.IsNullOrEmpty(this.LockedBy))
			{
				return true;
			}

			if (this.Completeness != null)
			{
				return true;
			}

			// An empty segment list counts as unset, the same as null.
			if (this.SegmentIds != null && this.SegmentIds.Any())
			{
				return true;
			}

			// FieldSetId with Operator.Empty or Operator.NotEmpty counts as a filter without any
			// value, because those operators compare with no value. For example,
			// SetFieldSetId(null, Operator.Empty) makes this method return true.
			if (this.FieldSetIdOperator == Operator.Empty)
			{
				return true;
			}

			if (this.FieldSetIdOperator == Operator.NotEmpty)
			{
				return true;
			}

			// Publication uses IsNullOrWhiteSpace, so a value of only spaces counts as unset here,
			// unlike the other string fields.
			if (!string.IsNullOrWhiteSpace(this.Publication))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Validates the operator. 
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="op">The op.</param>
		/// <exception cref="System.ArgumentException">
		/// Operator not allowed. Only allowed to use Operator.Equal for EntityId
		/// or
		/// Operator not allowed. Only allowed to use Operator.Equal or Operator.NotEqual for EntityTypeId
		/// or
		/// Operator not allowed. Only allowed to use Operator.Equal, Operator.NotEqual, Operator.Empty, Operator.NotEmpty, Operator.ContainsAny or Operator.NotContainsAny for FieldSetId
		/// or
		/// Operator not allowed. Only allowed to use Operator.Equal, Operator.NotEqual, Operator.LessThan, Operator.LessThanOrEqual, Operator.GreaterThan, or Operator.GreaterThanOrEqual for LastModified
		/// or
		/// Operator not allowed. Only allowed to use Operator.Equal, Operator.NotEqual, Operator.LessThan, Operator.LessThanOrEqual, Operator.GreaterThan, or Operator.GreaterThanOrEqual for Created
		/// or
		/// Operator not allowed. Only allowed to use Operator.Equal, Operator.NotEqual, Operator.ContainsAny, Operator.NotContainsAny for CreatedBy
		/// or
		/// Operator not allowed. Only allowed to use Operator.Equal, Operator.NotEqual, Operator.ContainsAny, Operator.NotContainsAny for ModifiedBy
		/// or
		/// Operator not allowed. Only allowed to use Operator.Equal, Operator.NotEqual, Operator.ContainsAny, Operator.NotContainsAny for LockedBy
		/// or
		/// Operator not allowed. Only allowed to use Operator.Equal, Operator.NotEqual, Operator.LessThan, Operator.LessThanOrEqual, Operator.GreaterThan, or Operator.GreaterThanOrEqual for Completeness
		/// or
		/// Operator not allowed. Only allowed to use Operator.ContainsAny or Operator.NotContainsAny for SegmentIds
		/// or
		/// Operator not allowed. Only allowed to use Operator.Equal for Publication
		/// or
		/// Operator not allowed. Only allowed to use Operator.Equal or Operator.NotEqual for Channel
		/// </exception>
		private static void ValidateOperator(string fieldName, Operator op)
		{
			// The checks are independent if blocks keyed by the field name, and at most one of
			// them matches a given name. A name with no block accepts any operator.
			if (fieldName == "EntityId"
				&& op != Operator.Equal)
			{
				throw new ArgumentException("Operator not allowed. Only allowed to use Operator.Equal for EntityId");
			}

			// EntityTypeId only allows an exact match or its negation.
			if (fieldName == "EntityTypeId"
				&& op != Operator.Equal
				&& op != Operator.NotEqual)
			{
				throw new ArgumentException("Operator not allowed. Only allowed to use Operator.Equal or Operator.NotEqual for EntityTypeId");
			}

			// FieldSetId is the only field that also accepts Operator.Empty and Operator.NotEmpty,
			// which is why HasValuesSet checks for them.
			if (fieldName == "FieldSetId"
				&& op != Operator.Equal
				&& op != Operator.NotEqual
				&& op != Operator.Empty
				&& op != Operator.NotEmpty
				&& op != Operator.ContainsAny
				&& op != Operator.NotContainsAny)
			{
				throw new ArgumentException("Operator not allowed. Only allowed to use Operator.Equal, Operator.NotEqual, Operator.Empty, Operator.NotEmpty, Operator.ContainsAny or Operator.NotContainsAny for FieldSetId");
			}

			// Date fields take equality and ordering operators, but not the contains or empty
			// forms.
			if (fieldName == "LastModified"
				&& op != Operator.Equal
				&& op != Operator.NotEqual
				&& op != Operator.LessThan
				&& op != Operator.LessThanOrEqual
				&& op != Operator.GreaterThan
				&& op != Operator.GreaterThanOrEqual)
			{
				throw new ArgumentException("Operator not allowed. Only allowed to use Operator.Equal, Operator.NotEqual, Operator.LessThan, Operator.LessThanOrEqual, Operator.GreaterThan, or Operator.GreaterThanOrEqual for LastModified");
			}

			if (fieldName == "Created"
				&& op != Operator.Equal
				&& op != Operator.NotEqual
				&& op != Operator.LessThan
				&& op != Operator.LessThanOrEqual
				&& op != Operator.GreaterThan
				&& op != Operator.GreaterThanOrEqual)
			{
				throw new ArgumentException("Operator not allowed. Only allowed to use Operator.Equal, Operator.NotEqual, Operator.LessThan, Operator.LessThanOrEqual, Operator.GreaterThan, or Operator.GreaterThanOrEqual for Created");
			}

			// User name fields take equality and the contains-any forms, but not ordering.
			if (fieldName == "CreatedBy"
				&& op != Operator.Equal
				&& op != Operator.NotEqual
				&& op != Operator.ContainsAny
				&& op != Operator.NotContainsAny)
			{
				throw new ArgumentException("Operator not allowed. Only allowed to use Operator.Equal, Operator.NotEqual, Operator.ContainsAny, Operator.NotContainsAny for CreatedBy");
			}

			if (fieldName == "ModifiedBy"
				&& op != Operator.Equal
				&& op != Operator.NotEqual
				&& op != Operator.ContainsAny
				&& op != Operator.NotContainsAny)
			{
				throw new ArgumentException("Operator not allowed. Only allowed to use Operator.Equal, Operator.NotEqual, Operator.ContainsAny, Operator.NotContainsAny for ModifiedBy");
			}

			if (fieldName == "LockedBy"
				&& op != Operator.Equal
				&& op != Operator.NotEqual
				&& op != Operator.ContainsAny
				&& op != Operator.NotContainsAny)
			{
				throw new ArgumentException("Operator not allowed. Only allowed to use Operator.Equal, Operator.NotEqual, Operator.ContainsAny, Operator.NotContainsAny for LockedBy");
			}

			// Completeness is numeric, so it takes the same equality and ordering set as the date
			// fields.
			if (fieldName == "Completeness"
				&& op != Operator.Equal
				&& op != Operator.NotEqual
				&& op != Operator.LessThan
				&& op != Operator.LessThanOrEqual
				&& op != Operator.GreaterThan
				&& op != Operator.GreaterThanOrEqual)
			{
				throw new ArgumentException("Operator not allowed. Only allowed to use Operator.Equal, Operator.NotEqual, Operator.LessThan, Operator.LessThanOrEqual, Operator.GreaterThan, or Operator.GreaterThanOrEqual for Completeness");
			}

			if (fieldName == "SegmentIds"
				&& op != Operator.ContainsAny
				&& op != Operator.NotContainsAny)
			{
				throw new ArgumentException("Operator not allowed. Only allowed to use Operator.ContainsAny or Operator.NotContainsAny for SegmentIds");
			}

			if (fieldName == "Publication"
				&& op != Operator.Equal)
			{
				throw new ArgumentException("Operator not allowed. Only allowed to use Operator.Equal for Publication");
			}

			// Channel accepts Operator.Equal or Operator.NotEqual.
			if (fieldName == "Channel"
				&& op != Operator.Equal && op != Operator.NotEqual)
			{
				throw new ArgumentException("Operator not allowed. Only allowed to use Operator.Equal or Operator.NotEqual for Channel");
			}
		}
	}
}
