/*
 * Holds one specification field value for an entity, with its field type deciding how the untyped
 * Data is checked, compared and written. ValidateMandatory and IsEmpty judge emptiness per data
 * type. ValueHasBeenModified hands off to a private comparer for that type, and ToXml writes the
 * value through DataToXmlValue. The comparers cast Data and the persisted value straight to the
 * CLR type the data type implies, so both must already hold that type. Most methods read
 * SpecificationFieldType without a null check, so it must be set before they are called.
 */
using System;
using System.Text;
using System.Globalization;
using System.Runtime.Serialization;
using torlaNex.Remoting.Util;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	[KnownType(typeof(LocaleString))]
	public sealed class SpecificationField : ICloneable
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public int EntityId { get; set; }

		[DataMember]
		public SpecificationFieldType SpecificationFieldType { get; set; }

		[DataMember]
		public object Data { get; set; }

		[DataMember]
		public DateTime? LastModified { get; set; }

		[DataMember]
		public bool Formatted { get; set; }

		/// <summary>
		/// Any non-mandatory field passes. A mandatory field fails on null Data and, by data type,
		/// on blank text, a LocaleString with no text, empty XML or a blank CVL value. Numeric,
		/// boolean and date values pass whenever Data is not null.
		/// </summary>
		public bool ValidateMandatory()
		{
			if (!SpecificationFieldType.Mandatory)
			{
				return true;
			}

			if (Data == null)
			{
				return false;
			}

			if (SpecificationFieldType.DataType == DataType.String && string.IsNullOrWhiteSpace(Data.ToString()))
			{
				return false;
			}

			// Data must first match the LocaleString type, which guards the cast below.
			if (SpecificationFieldType.DataType == DataType.LocaleString)
			{
				if (!Utility.ValueMatchesDataType(DataType.LocaleString, Data, false))
				{
					return false;
				}

				if (LocaleString.IsNullOrEmpty((LocaleString)Data))
				{
					return false;
				}
			}

			// Unlike String, XML made only of whitespace is not treated as empty here.
			if (SpecificationFieldType.DataType == DataType.Xml)
			{
				if (!Utility.ValueMatchesDataType(DataType.Xml, Data, false))
				{
					return false;
				}

				if (string.IsNullOrEmpty(Data.ToString()))
				{
					return false;
				}
			}

			if (SpecificationFieldType.DataType == DataType.CVL && string.IsNullOrWhiteSpace(Data.ToString()))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Both values null means unchanged, and exactly one null means changed. Otherwise the data
		/// type picks the comparer, and a data type with no comparer reports unchanged.
		/// </summary>
		public bool ValueHasBeenModified(object persistedValue)
		{
			if (Data == null && persistedValue == null)
			{
				return false;
			}

			if (Data != null && persistedValue == null)
			{
				return true;
			}

			if (Data == null && persistedValue != null)
			{
				return true;
			}

			if (SpecificationFieldType.DataType == DataType.String)
			{
				return this.CheckIfStringValueHasBeenModified(persistedValue);
			}

			if (SpecificationFieldType.DataType == DataType.LocaleString)
			{
				return this.CheckIfLocaleStringValueHasBeenModified(persistedValue);
			}

			if (SpecificationFieldType.DataType == DataType.Double)
			{
				return this.CheckIfDoubleHasBeenModified(persistedValue);
			}

			if (SpecificationFieldType.DataType == DataType.Integer)
			{
				return this.CheckIfintegerHasBeenModified(persistedValue);
			}

			if (SpecificationFieldType.DataType == DataType.Boolean)
			{
				return this.CheckIfBooleanHasBeenModified(persistedValue);
			}

			if (SpecificationFieldType.DataType == DataType.DateTime)
			{
				return this.CheckIfDateTimeHasBeenModified(persistedValue);
			}

			if (SpecificationFieldType.DataType == DataType.Xml)
			{
				return this.CheckIfXmlHasBeenModified(persistedValue);
			}

			if (SpecificationFieldType.DataType == DataType.CVL)
			{
				return this.CheckIfCVLHasBeenModified(persistedValue);
			}

			return false;
		}

		/// <summary>
		/// Once Data is set, only text-like types can be empty; numbers, booleans and dates return
		/// false.
		/// </summary>
		public bool IsEmpty()
		{
			if (Data == null)
			{
				return true;
			}

			if (SpecificationFieldType.DataType == DataType.String)
			{
				return string.IsNullOrWhiteSpace(Data.ToString());
			}

			if (SpecificationFieldType.DataType == DataType.LocaleString)
			{
				return LocaleString.IsNullOrEmpty((LocaleString)Data);
			}

			if (SpecificationFieldType.DataType == DataType.Xml)
			{
				return string.IsNullOrEmpty(Data.ToString());
			}

			if (SpecificationFieldType.DataType == DataType.CVL)
			{
				return string.IsNullOrEmpty(Data.ToString());
			}

			return false;
		}

		/// <summary>
		/// Writes Type, LastModified and Data in that order. LastModified is an empty element when
		/// unset. Otherwise it holds a four-digit year, month and day followed by 24-hour time to
		/// the second, formatted with the invariant culture.
		/// </summary>
		public string ToXml()
		{
			StringBuilder ret = new StringBuilder();
			ret.Append("<SpecificationField><Type>");
			ret.Append(SpecificationFieldType.Id + "</Type>");
			ret.Append("<LastModified>");
			if (LastModified != null)
			{
				ret.Append(LastModified.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "</LastModified><Data>");
			}
			else
			{
				ret.Append("</LastModified><Data>");
			}

			ret.Append(DataToXmlValue() + "</Data></SpecificationField>");

			return ret.ToString();
		}

		public override string ToString()
		{
			if (SpecificationFieldType == null)
			{
				return base.ToString();
			}

			return SpecificationFieldType.Id;
		}

		/// <summary>
		/// MemberwiseClone shares the SpecificationFieldType, and any reference held in Data such
		/// as a LocaleString, with the original.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		/// <summary>
		/// Ordinal comparison, so a difference in case alone counts as a change.
		/// </summary>
		private bool CheckIfStringValueHasBeenModified(object persistedValue)
		{
			string val1 = (string)this.Data;
			string val2 = (string)persistedValue;
#pragma warning disable CA1309
			return !val1.Equals(val2, StringComparison.Ordinal);
#pragma warning restore CA1309
		}

		/// <summary>
		/// For multivalue fields the values are ';'-separated lists compared ignoring case and
		/// order, with empty entries dropped. Example: "Red;Blue" against "blue;;red" is unchanged,
		/// while a different number of entries is a change. Single-value fields compare ordinally.
		/// </summary>
		private bool CheckIfCVLHasBeenModified(object persistedValue)
		{
			string val1 = (string)this.Data;
			string val2 = (string)persistedValue;
#pragma warning disable CA1309
			if (this.SpecificationFieldType.Multivalue)
			{
				string[] splittedDbValues = this.Data.ToString().Split(
					new char[] { ';' },
					StringSplitOptions.RemoveEmptyEntries);
				string[] splittedValues = persistedValue.ToString().Split(
					new char[] { ';' },
					StringSplitOptions.RemoveEmptyEntries);

				if (splittedDbValues.Length != splittedValues.Length)
				{
					return true;
				}

				for (int i = 0; i < splittedValues.Length; i++)
				{
					splittedValues[i] = splittedValues[i].ToLower();
				}

				foreach (string s in splittedDbValues)
				{
					if (!System.Linq.Enumerable.Contains(splittedValues, s.ToLower()))
					{
						return true;
					}
				}

				return false;
			}

			return !val1.Equals(val2, StringComparison.Ordinal);
#pragma warning restore CA1309
		}

		/// <summary>
		/// Delegates to LocaleString.Equals, which ignores cultures with empty text.
		/// </summary>
		private bool CheckIfLocaleStringValueHasBeenModified(object persistedValue)
		{
			LocaleString val1 = (LocaleString)this.Data;
			LocaleString val2 = (LocaleString)persistedValue;
#pragma warning disable CA1309
			return !val1.Equals(val2);
#pragma warning restore CA1309
		}

		/// <summary>
		/// Exact equality on unboxed doubles. The unboxing cast fails if Data holds a boxed int
		/// instead of a double.
		/// </summary>
		private bool CheckIfDoubleHasBeenModified(object persistedValue)
		{
			double val1 = (double)this.Data;
			double val2 = (double)persistedValue;
#pragma warning disable CA1309
			return val1 != val2;
#pragma warning restore CA1309
		}

		private bool CheckIfintegerHasBeenModified(object persistedValue)
		{
			int val1 = (int)this.Data;
			int val2 = (int)persistedValue;
#pragma warning disable CA1309
			return val1 != val2;
#pragma warning restore CA1309
		}

		private bool CheckIfBooleanHasBeenModified(object persistedValue)
		{
			bool val1 = (bool)this.Data;
			bool val2 = (bool)persistedValue;
#pragma warning disable CA1309
			return val1 != val2;
#pragma warning restore CA1309
		}

		/// <summary>
		/// DateTime equality compares ticks only and ignores Kind.
		/// </summary>
		private bool CheckIfDateTimeHasBeenModified(object persistedValue)
		{
			DateTime val1 = (DateTime)this.Data;
			DateTime val2 = (DateTime)persistedValue;
#pragma warning disable CA1309
			return val1 != val2;
#pragma warning restore CA1309
		}

		private bool CheckIfXmlHasBeenModified(object persistedValue)
		{
			string val1 = (string)this.Data;
			string val2 = (string)persistedValue;
#pragma warning disable CA1309
			return !val1.Equals(val2, StringComparison.Ordinal);
#pragma warning restore CA1309
		}

		/// <summary>
		/// String and Xml values go inside CDATA, with "]]&gt;" split across sections as in
		/// LocaleString.ToXml. LocaleString values nest their own string element, which is empty
		/// when there is no text. Other types use ToString, which follows the current culture for
		/// numbers and dates.
		/// </summary>
		private string DataToXmlValue()
		{
			if (this.Data == null)
			{
				return string.Empty;
			}

			if (this.SpecificationFieldType.DataType == DataType.String)
			{
				return $"<![CDATA[{this.Data.ToString().Replace("]]>", "]]]]><![CDATA[>")}]]>";
			}

			if (this.SpecificationFieldType.DataType == DataType.Xml)
			{
				return $"<![CDATA[{this.Data.ToString().Replace("]]>", "]]]]><![CDATA[>")}]]>";
			}

			if (this.SpecificationFieldType.DataType == DataType.LocaleString)
			{
				return ((LocaleString)this.Data).ToXml();
			}

			return this.Data.ToString();
		}
	}
}
