/*
 * Represents one stored entity: its type, version and audit values, its field values and its
 * links. CreateEntity walks an EntityType's FieldTypes and fills each Field's Data through
 * GetDefaultValueForDataType, so each FieldType's DataType string and DefaultValue decide the
 * starting values. ToXml writes the entity's own values and then defers to Field.ToXml and
 * Link.ToXml, stopping early according to LoadLevel. Equality and hashing use only Id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

using torlaNex.Remoting.Util;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class Entity
	{
		/// <summary>
		/// Starts Fields, Links and Segment as empty objects so callers can add to them at once;
		/// DataContractSerializer does not run constructors, so a deserialized instance gets these
		/// only from the data.
		/// </summary>
		public Entity()
		{
			this.Fields = new List<Field>();
			this.Links = new List<Link>();
			this.Segment = new Segment();
		}

		/// <summary>
		/// Compared against the lower-cased DefaultValue of a String field type, so a default of
		/// guid or GUID yields a fresh Guid string for each created entity instead of the literal
		/// text.
		/// </summary>
		public static string NewGuidPlaceholder
		{
			get { return "guid"; }
		}

		#region Public Properties

		[DataMember]
		public int Id { get; set; }
		[DataMember]
		public int Version { get; set; }
		[DataMember]
		public int ChangeSet { get; set; }
		[DataMember]
		public EntityType EntityType { get; set; }
		[DataMember]
		public string Locked { get; set; }
		[DataMember]
		public List<Field> Fields { get; set; }
		[DataMember]
		public LoadLevel LoadLevel { get; set; }
		[DataMember]
		public List<Link> Links { get; set; }
		[DataMember]
		public DateTime DateCreated { get; set; }
		[DataMember]
		public string CreatedBy { get; set; }
		[DataMember]
		public string ModifiedBy { get; set; }
		[DataMember]
		public string FieldSetId { get; set; }
		[DataMember]
		public DateTime LastModified { get; set; }
		[DataMember]
		public int? MainPictureId { get; set; }
		[DataMember]
		public string MainPictureUrl { get; set; }
		[DataMember]
		public Field DisplayName { get; set; }
		[DataMember]
		public Field DisplayDescription { get; set; }
		[DataMember]
		public int? Completeness { get; set; }

		/// <summary>
		/// Builds a new list on every read, holding the links whose Source has this entity's Id; a
		/// null Links gives an empty list. A link with both ends on this entity appears here and in
		/// InboundLinks.
		/// </summary>
		public List<Link> OutboundLinks
		{
			get
			{
				if (this.Links != null)
				{
					return this.Links.FindAll(l => l.Source.Id == this.Id);
				}
				else
				{
					return new List<Link>();
				}
			}
		}

		public List<Link> InboundLinks
		{
			get
			{
				if (this.Links != null)
				{
					return this.Links.FindAll(l => l.Target.Id == this.Id);
				}
				else
				{
					return new List<Link>();
				}
			}
		}

		[DataMember]
		public Segment Segment { get; set; }

		#endregion

		#region Public Methods

		/// <summary>
		/// Adds one Field per FieldType in the type's order, all at Revision 0; only field types
		/// with a non-empty DefaultValue get Data, the rest keep null, and Id stays 0 until set.
		/// </summary>
		public static Entity CreateEntity(EntityType entityType)
		{
			Entity entity = new Entity() { EntityType = entityType };
			foreach (var fieldType in entityType.FieldTypes)
			{
				Field field = new Field() { FieldType = fieldType, Revision = 0 };
				if (!string.IsNullOrEmpty(fieldType.DefaultValue))
				{
					field.Data = Entity.GetDefaultValueForDataType(fieldType);
				}
				entity.Fields.Add(field);
			}
			return entity;
		}

		/// <summary>
		/// Matches case-insensitively and returns the first match, or null when none matches or the
		/// id is null or empty; each field in Fields needs a FieldType, since its Id is read.
		/// </summary>
		public Field GetField(string fieldTypeId)
		{
			if (string.IsNullOrEmpty(fieldTypeId) == true)
			{
				return null;
			}

			return Fields.FirstOrDefault(f => f.FieldType.Id.ToLower() == fieldTypeId.ToLower());
		}

		/// <summary>
		/// For example, type Product with Id 12 gives "Product - 12".
		/// </summary>
		public override string ToString()
		{
			if (EntityType == null)
			{
				return base.ToString();
			}
			return this.EntityType.Id + " - " + this.Id;
		}

		/// <summary>
		/// EntityType must be set, as its Id is read first. Shallow writes only the header values
		/// with empty Fields and Links, DataOnly adds the fields, and any other level adds fields
		/// and links. Completeness is written only when it has a value.
		/// </summary>
		public string ToXml()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<Entity>");
			sb.Append("<Type>" + this.EntityType.Id + "</Type>");
			sb.Append("<Id>" + this.Id + "</Id>");
			sb.Append("<Locked>" + this.Locked + "</Locked>");
			sb.Append("<Version>" + this.Version + "</Version>");
			sb.Append("<LoadLevel>" + ((int)this.LoadLevel) + "</LoadLevel>");
			sb.Append("<Created>" + this.DateCreated.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "</Created>");
			sb.Append("<LastModified>" + this.LastModified.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "</LastModified>");
			sb.Append("<ChangeSet>" + this.ChangeSet + "</ChangeSet>");
			sb.Append("<FieldSetId>" + this.FieldSetId + "</FieldSetId>");
			sb.Append("<ModifiedBy>" + this.ModifiedBy + "</ModifiedBy>");
			sb.Append("<CreatedBy>" + this.CreatedBy + "</CreatedBy>");
			sb.Append("<MainPicture>" + this.MainPictureId + "</MainPicture>");

			if (this.Completeness.HasValue)
				sb.Append("<Completeness>"+this.Completeness.Value+"</Completeness>");

			if (this.LoadLevel == LoadLevel.Shallow)
			{
				// No more data means we are done!
				sb.Append("<Fields />");
				sb.Append("<Links />");
				sb.Append("</Entity>");
				return sb.ToString();
			}

			sb.Append("<Fields>");
			foreach (Field field in this.Fields)
			{
				sb.Append(field.ToXml());
			}
			sb.Append("</Fields>");

			if (this.LoadLevel == LoadLevel.DataOnly)
			{
				// Only fields where requested
				sb.Append("<Links />");
				sb.Append("</Entity>");
				return sb.ToString();
			}

			sb.Append("<Links>");
			foreach (Link link in this.Links)
			{
				sb.Append(link.ToXml());
			}
			sb.Append("</Links>");

			sb.Append("</Entity>");
			return sb.ToString();
		}

		/// <summary>
		/// Any non-blank Locked value counts as locked.
		/// </summary>
		public bool IsLocked()
		{
			return !string.IsNullOrWhiteSpace(this.Locked);
		}

		/// <summary>
		/// Only Id is compared, so two new entities both at Id 0 compare equal and count as one key
		/// in a HashSet or Dictionary.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!(obj is Entity))
			{
				return false;
			}

			Entity entity = (Entity)obj;

			return this.Id == entity.Id;
		}

		public override int GetHashCode()
		{
			return this.Id;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Turns a FieldType's DefaultValue into the value stored in Field.Data. A value the
		/// Utility check treats as an expression is returned unchanged before any parsing. A failed
		/// TryParse leaves false, 0, 0.0 or DateTime.MinValue, and an unknown DataType name gives
		/// null.
		/// </summary>
		private static object GetDefaultValueForDataType(FieldType fieldType)
		{
			if (Utility.StringIsTorlanexExpression(fieldType.ExpressionSupport, fieldType.DefaultValue))
			{
				return fieldType.DefaultValue;
			}

			switch (fieldType.DataType)
			{
				case "Boolean":
					bool boolValue;
					bool.TryParse(fieldType.DefaultValue, out boolValue);
					return boolValue;

				// Commas become dots before parsing with AllowDecimalPoint under the en culture,
				// so "3,5" and "3.5" both give 3.5; that style takes no sign or thousands
				// separator, which yields 0.
				case "Double":
					Double doubleValue;
					Double.TryParse(
						fieldType.DefaultValue.Replace(",", "."),
						NumberStyles.AllowDecimalPoint,
						CultureInfo.CreateSpecificCulture("en"),
						out doubleValue);

					return doubleValue;

				case "Integer":
					int intValue;
					int.TryParse(fieldType.DefaultValue, out intValue);
					return intValue;

				case "DateTime":
					DateTime datetimeValue;
					DateTime.TryParse(fieldType.DefaultValue, out datetimeValue);
					return datetimeValue;

				case "CVL":
					return fieldType.DefaultValue;

				case "String":
					if (string.IsNullOrEmpty(fieldType.DefaultValue) == true)
					{
						return string.Empty;
					}

					if (fieldType.DefaultValue.ToLower() == NewGuidPlaceholder)
					{
						return Guid.NewGuid().ToString();
					}

					return fieldType.DefaultValue;

				default:
					return null;
			}
		}

		#endregion
	}
}
