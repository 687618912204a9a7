/*
 * Describes an entity type: its field types, link types, field views and field sets, with lookups
 * for the field types marked as display name or display description and for the link types that
 * start or end at this type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	/// <summary>Information about entity types.</summary>
	[DataContract]
	public class EntityType : ICloneable
	{
		/// <summary>
		/// Only LinkTypes starts as an empty list here; FieldTypes, FieldViews and FieldSets stay
		/// null, while the id constructor also creates FieldTypes.
		/// </summary>
		public EntityType()
		{
			this.LinkTypes = new List<LinkType>();
		}


		public EntityType(string id)
		{
			this.Id = id;

			this.LinkTypes = new List<LinkType>();
			this.FieldTypes = new List<FieldType>();
		}

		[DataMember]
		public string Id { get; set; }

		[DataMember]
		public LocaleString Name { get; set; }

		[DataMember]
		public bool IsLinkEntityType { get; set; }

		[DataMember]
		public List<FieldType> FieldTypes { get; set; }

		[DataMember]
		public List<LinkType> LinkTypes { get; set; }

		[DataMember]
		public List<FieldView> FieldViews { get; set; }

		[DataMember]
		public List<FieldSet> FieldSets { get; set; }

		/// <summary>
		/// Id of the first field type flagged IsDisplayName, or an empty string when none is
		/// flagged or FieldTypes is null.
		/// </summary>
		public string GetDisplayNameFieldTypeId
		{
			get
			{
				string displayFieldTypeId = this.FieldTypes?.FirstOrDefault(f => f.IsDisplayName)?.Id;
				return displayFieldTypeId ?? string.Empty;
			}
		}

		public string GetDisplayDescriptionFieldTypeId
		{
			get
			{
				string displayFieldTypeId = this.FieldTypes?.FirstOrDefault(f => f.IsDisplayDescription)?.Id;
				return displayFieldTypeId ?? string.Empty;
			}
		}

		#region Public Methods

		/// <summary>
		/// A link type whose source and target are both this type is returned by both this method
		/// and GetInboundLinkTypes.
		/// </summary>
		public List<LinkType> GetOutboundLinkTypes()
		{
			return this.LinkTypes.FindAll(l => l.SourceEntityTypeId == this.Id);
		}

		public List<LinkType> GetInboundLinkTypes()
		{
			return this.LinkTypes.FindAll(l => l.TargetEntityTypeId == this.Id);
		}

		public override string ToString()
		{
			if (string.IsNullOrWhiteSpace(this.Id))
			{
				return base.ToString();
			}
			return this.Id;
		}

		/// <summary>
		/// Shallow copy: the clone gets the same Name and list instances, so adding to its
		/// FieldTypes also changes the original's.
		/// </summary>
		public object Clone()
		{
			EntityType copy = new EntityType(this.Id);
			copy.Name = this.Name;
			copy.IsLinkEntityType = this.IsLinkEntityType;
			copy.FieldTypes = this.FieldTypes;
			copy.LinkTypes = this.LinkTypes;
			copy.FieldViews = this.FieldViews;
			copy.FieldSets = this.FieldSets;

			return copy;
		}

		#endregion
	}
}
