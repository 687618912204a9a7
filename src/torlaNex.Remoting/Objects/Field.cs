/*
 * Holds one field value of an entity with its FieldType, and decides from FieldType.DataType how
 * the value is validated, compared, tested for emptiness, cloned and written as XML.
 * ValueHasBeenModified settles null cases first and then hands off to one private comparer per
 * type, which casts Data and the persisted value to that type. Expression values are plain strings
 * even in LocaleString fields, so IsEmpty, Clone and DataToXmlValue test for them before casting
 * to LocaleString. After deserialization Integer data is turned into Int32 so the comparers'
 * unboxing casts work.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

using torlaNex.Remoting.Util;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	[KnownType(typeof(LocaleString))]
	public sealed class Field : ICloneable
	{
		#region Public properties

		[DataMember]
		public int EntityId { get; set; }

		[DataMember]
		public FieldType FieldType { get; set; }

		[DataMember]
		public object Data { get; set; }

		[DataMember]
		public int Revision { get; set; }

		[DataMember]
		public DateTime LastModified { get; set; }

		#endregion

		#region Public methods

		/// <summary>
		/// Non-mandatory fields always pass. A mandatory field fails on null, blank String or CVL
		/// text, an empty Xml string, LocaleString or Xml data the Utility check rejects, or a
		/// LocaleString with no content; other types pass on any non-null value, so 0 or false
		/// counts as filled.
		/// </summary>
		public bool ValidateMandatory()
		{
			if (!this.FieldType.Mandatory)
			{
				return true;
			}
			if (this.Data == null)
			{
				return false;
			}
			if (this.FieldType.DataType == DataType.String && string.IsNullOrWhiteSpace(this.Data.ToString()))
			{
				return false;
			}
			if (this.FieldType.DataType == DataType.LocaleString)
			{
				if (!Utility.ValueMatchesDataType(DataType.LocaleString, this.Data, this.FieldType.ExpressionSupport))
				{
					return false;
				}
				if (LocaleString.IsNullOrEmpty((LocaleString)this.Data))
				{
					return false;
				}
			}
			if (this.FieldType.DataType == DataType.Xml)
			{
				if (!Utility.ValueMatchesDataType(DataType.Xml, this.Data, this.FieldType.ExpressionSupport))
				{
					return false;
				}
				if (string.IsNullOrEmpty(this.Data.ToString()))
				{
					return false;
				}
			}

			if (this.FieldType.DataType == DataType.CVL)
			{
				if (string.IsNullOrWhiteSpace(this.Data.ToString()))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Both null is unchanged and one side null is changed, except that an empty LocaleString
		/// against a null persisted value is unchanged. Non-null pairs go to the comparer for the
		/// DataType, and an unlisted type reports unchanged. The comparers cast both values, so
		/// each must hold the type its DataType implies or the cast throws.
		/// </summary>
		public bool ValueHasBeenModified(Object persistedValue)
		{
			if (this.Data == null && persistedValue == null)
			{
				return false;
			}

			// Must run before the one-side-null checks, or an empty LocaleString against null
			// would report a change.
			if (this.FieldType.DataType == DataType.LocaleString)
			{
				if (this.IsEmpty() && persistedValue == null)
				{
					return false;
				}
			}

			if (this.Data != null && persistedValue == null)
			{
				return true;
			}

			if (this.Data == null && persistedValue != null)
			{
				return true;
			}

			if (this.FieldType.DataType == DataType.String)
			{
				return this.CheckIfStringValueHasBeenModified(persistedValue);
			}

			if (this.FieldType.DataType == DataType.LocaleString)
			{
				return this.CheckIfLocaleStringValueHasBeenModified(persistedValue);
			}

			if (this.FieldType.DataType == DataType.Double)
			{
				return this.CheckIfDoubleHasBeenModified(persistedValue);
			}

			if (this.FieldType.DataType == DataType.Integer)
			{
				return this.CheckIfintegerHasBeenModified(persistedValue);
			}

			if (this.FieldType.DataType == DataType.Boolean)
			{
				return this.CheckIfBooleanHasBeenModified(persistedValue);
			}

			if (this.FieldType.DataType == DataType.DateTime)
			{
				return this.CheckIfDateTimeHasBeenModified(persistedValue);
			}

			if (this.FieldType.DataType == DataType.Xml)
			{
				return this.CheckIfXmlHasBeenModified(persistedValue);
			}

			if (this.FieldType.DataType == DataType.File)
			{
				return this.CheckIfFileHasBeenModified(persistedValue);
			}

			if (this.FieldType.DataType == DataType.CVL)
			{
				return this.CheckIfCVLHasBeenModified(persistedValue);
			}

			return false;
		}

		/// <summary>
		/// Null is empty and an expression string never is. String is empty when blank, Xml and CVL
		/// only when zero-length, so " " is empty for String but not for CVL; LocaleString defers
		/// to LocaleString.IsNullOrEmpty, and other types count as filled once non-null.
		/// </summary>
		public bool IsEmpty()
		{
			if (this.Data == null)
			{
				return true;
			}

			if (Utility.StringIsTorlanexExpression(this.FieldType.ExpressionSupport, this.Data as string))
			{
				return false;
			}

			if (this.FieldType.DataType == DataType.String)
			{
				return string.IsNullOrWhiteSpace(this.Data.ToString());
			}

			if (this.FieldType.DataType == DataType.LocaleString)
			{
				return LocaleString.IsNullOrEmpty((LocaleString)this.Data);
			}
			if (this.FieldType.DataType == DataType.Xml)
			{
				return string.IsNullOrEmpty(this.Data.ToString());
			}

			if (this.FieldType.DataType == DataType.CVL)
			{
				return string.IsNullOrEmpty(this.Data.ToString());
			}

			return false;
		}

		/// <summary>
		/// FieldType must be set; LastModified uses the invariant yyyy-MM-dd HH:mm:ss form and the
		/// Data text comes from DataToXmlValue.
		/// </summary>
		public string ToXml()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<Field>");
			sb.Append("<Type>" + this.FieldType.Id + "</Type>");
			sb.Append("<Revision>" + this.Revision + "</Revision>");
			sb.Append("<LastModified>" + this.LastModified.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "</LastModified>");
			sb.Append("<Data>" + this.DataToXmlValue() + "</Data>");
			sb.Append("</Field>");
			return sb.ToString();
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// A LocaleString value is cloned so edits to the copy's translations leave the original
		/// alone; expression strings, all other data and the FieldType are shared by reference
		/// through MemberwiseClone.
		/// </summary>
		public object Clone()
		{
			if (this.FieldType.DataType == DataType.LocaleString && !Utility.StringIsTorlanexExpression(this.FieldType.ExpressionSupport, this.Data as string))
			{
				var clonedField = (Field)this.MemberwiseClone();
				if (this.Data != null)
				{
					clonedField.Data = ((LocaleString)this.Data).Clone();
				}

				return clonedField;
			}

			return this.MemberwiseClone();
		}

		#endregion

		#region System.Object Members

		public override string ToString()
		{
			if (FieldType == null)
			{
				return base.ToString();
			}
			return this.FieldType.Id;
		}

		[OnDeserialized]
		internal void OnDeserializedMethod(StreamingContext context)
		{
			// Turns deserialized Integer data into a boxed Int32, which
			// CheckIfintegerHasBeenModified needs for its direct (Int32) cast.
			if (this.FieldType.DataType == DataType.Integer && this.Data != null)
			{
				this.Data = Convert.ToInt32(this.Data);
			}
		}
		#endregion

		#region Private methods

		/// <summary>
		/// Ordinal comparison, so a case change such as abc to ABC counts as modified.
		/// </summary>
		private bool CheckIfStringValueHasBeenModified(object persistedValue)
		{
			var newString = (String)this.Data;
			var persistedString = (String)persistedValue;

			return !newString.Equals(persistedString, StringComparison.Ordinal);
		}

		private bool CheckIfCVLHasBeenModified(Object persistedValue)
		{
			var newCvlKeyString = (String)this.Data;
			var persistedCvlKeyString = (String)persistedValue;

			// Multivalue keys are ';'-separated, empty entries are dropped, and case and order are
			// ignored: "a;b" against "B;a" gives two keys each, the persisted ones become b and a,
			// both new keys are found, and the result is unchanged. A single key is compared
			// ordinally, so case matters.
			if (this.FieldType.Multivalue)
			{
				string[] newCvlKeys = this.Data.ToString().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
				string[] persistedCvlKeys = persistedValue.ToString().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
				if (newCvlKeys.Length != persistedCvlKeys.Length)
				{
					return true;
				}
				for (int i = 0; i < persistedCvlKeys.Length; i++)
				{
					persistedCvlKeys[i] = persistedCvlKeys[i].ToLower();
				}
				for (int i = 0; i < newCvlKeys.Length; i++)
				{
					if (!persistedCvlKeys.Contains(newCvlKeys[i].ToLower()))
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				return !newCvlKeyString.Equals(persistedCvlKeyString, StringComparison.Ordinal);
			}
		}

		private bool CheckIfLocaleStringValueHasBeenModified(object persistedValue)
		{
			LocaleString newString = (LocaleString)this.Data;
			LocaleString persistedString = (LocaleString)persistedValue;

			return (!newString.Equals(persistedString));
		}

		/// <summary>
		/// Exact equality, with no tolerance.
		/// </summary>
		private bool CheckIfDoubleHasBeenModified(object persistedValue)
		{
			var newDouble = (Double)this.Data;
			var persistedDouble = (Double)persistedValue;

			bool modified = !(newDouble == persistedDouble);

			return modified;
		}

		private bool CheckIfintegerHasBeenModified(object persistedValue)
		{
			var newInt = (Int32)this.Data;
			var persistedInt = (Int32)persistedValue;

			bool modified = !(newInt == persistedInt);

			return modified;
		}

		private bool CheckIfBooleanHasBeenModified(object persistedValue)
		{
			var newBoolean = (Boolean)this.Data;
			var persistedboolean = (Boolean)persistedValue;

			bool modified = !(newBoolean == persistedboolean);

			return modified;
		}

		/// <summary>
		/// Both values are parsed from their ToString text with the current culture; if either
		/// fails to parse, the field reports unchanged.
		/// </summary>
		private bool CheckIfDateTimeHasBeenModified(object persistedValue)
		{
			DateTime newDateTime;
			if (!DateTime.TryParse(this.Data.ToString(), out newDateTime))
			{
				return false;
			}

			DateTime persistedDateTime;
			if (!DateTime.TryParse(persistedValue.ToString(), out persistedDateTime))
			{
				return false;
			}

			return (newDateTime != persistedDateTime);
		}

		private bool CheckIfXmlHasBeenModified(object persistedValue)
		{
			var newString = (String)this.Data;
			var persistedString = (String)persistedValue;

			return !newString.Equals(persistedString, StringComparison.Ordinal);
		}

		/// <summary>
		/// Data goes through Convert.ToInt32, so a numeric string or long works, while
		/// persistedValue must already be a boxed Int32.
		/// </summary>
		private bool CheckIfFileHasBeenModified(object persistedValue)
		{
			var newInt = Convert.ToInt32(this.Data);
			var persistedInt = (Int32)persistedValue;

			bool modified = !(newInt == persistedInt);

			return modified;
		}

		private string DataToXmlValue()
		{
			if (this.Data == null)
			{
				return string.Empty;
			}

			// Example: a]]>b is written as <![CDATA[a]]]]><![CDATA[>b]]>, which an XML reader
			// joins back into a]]>b.
			if (this.FieldType.DataType == DataType.String)
			{
				// Text and XML are wrapped in CDATA; a "]]>" in the value is split across two
				// sections.
				return "<![CDATA[" + this.Data?.ToString().Replace("]]>", "]]]]><![CDATA[>") + "]]>";
			}
			if (this.FieldType.DataType == DataType.Xml)
			{
				return "<![CDATA[" + this.Data?.ToString().Replace("]]>", "]]]]><![CDATA[>") + "]]>";
			}
			// An expression string is written as CDATA text; real LocaleString data writes its own
			// XML.
			if (this.FieldType.DataType == DataType.LocaleString)
			{
				if (Utility.StringIsTorlanexExpression(this.FieldType.ExpressionSupport, this.Data as string))
				{
					return "<![CDATA[" + this.Data.ToString().Replace("]]>", "]]]]><![CDATA[>") + "]]>";
				}
				return ((LocaleString)this.Data).ToXml();
			}
			if (this.FieldType.DataType == DataType.DateTime)
			{
				return Convert.ToDateTime(this.Data).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			}

			return this.Data.ToString();
		}

		#endregion
	}
}
