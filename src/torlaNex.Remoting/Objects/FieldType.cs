/*
 * Describes one field of an entity type: its data type name, default value, flags such as
 * Mandatory, Multivalue and ExpressionSupport, and display settings. Field and Entity read
 * DataType to pick parsing, validation and comparison, and Entity parses DefaultValue when it
 * creates fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class FieldType
	{
		#region Constructors

		/// <summary>Information about an fieldtype.</summary>
		public FieldType()
		{
			// sets default value
			this.TrackChanges = true;
		}

		/// <summary>
		/// Both constructors set TrackChanges to true, so change tracking is on unless turned off
		/// afterwards.
		/// </summary>
		public FieldType(string id, string entityTypeId, string dataType, string categoryId)
		{
			this.Id = id;
			this.EntityTypeId = entityTypeId;
			this.DataType = dataType;
			this.CategoryId = categoryId;

			// set default values
			this.TrackChanges = true;
			this.ExpressionSupport = false;
		}
		#endregion

		#region Public properties

		[DataMember]
		public string Id { get; set; }

		[DataMember]
		public LocaleString Name { get; set; }

		[DataMember]
		public LocaleString Description { get; set; }

		[DataMember]
		public string EntityTypeId { get; set; }

		[DataMember]
		public string DataType { get; set; }

		[DataMember]
		public bool Mandatory { get; set; }

		[DataMember]
		public bool Unique { get; set; }

		[DataMember]
		public int Index { get; set; }

		[DataMember]
		public string CategoryId { get; set; }

		/// <summary>
		/// Kept as text; Entity.CreateEntity converts it per DataType, and for String the value
		/// guid in any case becomes a new Guid.
		/// </summary>
		[DataMember]
		public string DefaultValue { get; set; }

		[DataMember]
		public List<Unit> Units { get; set; }

		[DataMember]
		public Boolean Hidden { get; set; }

		[DataMember]
		public Boolean ReadOnly { get; set; }

		[DataMember]
		public Boolean IsDisplayName { get; set; }

		[DataMember]
		public Boolean IsDisplayDescription { get; set; }

		[DataMember]
		public Dictionary<string, string> Settings { get; set; }

		[DataMember]
		public Boolean ExcludeFromDefaultView { get; set; }

		[DataMember]
		public string CVLId { get; set; }

		/// <summary>
		/// When set on a CVL field, Field treats Data as ';'-separated keys when comparing values.
		/// </summary>
		[DataMember]
		public Boolean Multivalue { get; set; }

		[DataMember]
		public Boolean TrackChanges { get; set; }

		[DataMember]
		public Boolean ExpressionSupport { get; set; }


		#endregion

		#region System.Object Members

		public override string ToString()
		{
			if (string.IsNullOrWhiteSpace(this.Id))
			{
				return base.ToString();
			}
			return this.Id;
		}

		#endregion
	}
}
