/*
 * Holds one text per culture in a private dictionary keyed by CultureInfo, and serializes that map
 * as its only data member. A culture can be present with an empty value, so the emptiness checks,
 * the XML output and equality all skip cultures whose text is empty. ToString builds a sorted,
 * canonical culture:text list, and Equals compares two instances through that list. Writes through
 * the indexer and the Languages setter lock on the instance. RemoveCulture, ContainsCulture and
 * Clone read or change the map without that lock.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using System;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	[KnownType(typeof(CultureInfo))]
	public class LocaleString : ICloneable
	{
		[DataMember]
		private Dictionary<CultureInfo, string> stringMap;

		public LocaleString()
		{
			this.stringMap = new Dictionary<CultureInfo, string>();
		}

		/// <summary>
		/// A null list yields an instance with no cultures.
		/// </summary>
		public LocaleString(List<CultureInfo> languages)
		{
			stringMap = new Dictionary<CultureInfo, string>();
			Languages = languages ?? new List<CultureInfo>();
		}

		/// <summary>
		/// The getter returns a new list of the current keys, so changing that list leaves the map
		/// untouched. The setter adds each culture with an empty value. Dictionary.Add throws
		/// ArgumentException when a culture is already present.
		/// </summary>
		public List<CultureInfo> Languages
		{
			get
			{
				return new List<CultureInfo>(this.stringMap.Keys);
			}

			set
			{
				lock (this)
				{
					foreach (CultureInfo ci in value)
					{
						this.stringMap.Add(ci, string.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Reading an absent or null culture returns null instead of throwing. Writing adds or
		/// replaces the entry and recreates the map first if it is null.
		/// </summary>
		public string this[CultureInfo ci]
		{
			get
			{
				if (stringMap != null && ci != null && stringMap.ContainsKey(ci))
				{
					return stringMap[ci];
				}

				return null;
			}

			set
			{
				lock (this)
				{
					if (stringMap == null)
					{
						stringMap = new Dictionary<CultureInfo, string>();
					}

					this.stringMap[ci] = value;
				}
			}
		}

		/// <summary>
		/// Returns true for null, for no cultures, or when the text of every culture is null or
		/// empty. Whitespace counts as content here, unlike in ToXml.
		/// </summary>
		public static bool IsNullOrEmpty(LocaleString localeString)
		{
			if (localeString == null || localeString.Languages == null)
			{
				return true;
			}

			if (localeString.Languages.Count == 0)
			{
				return true;
			}

			foreach (CultureInfo ci in localeString.Languages)
			{
				if (!string.IsNullOrEmpty(localeString[ci]))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Produces one entry per requested culture, keyed by culture name, with an empty string
		/// for cultures absent from the map. Example: map {en:"Hi"} with languages [en, de] gives
		/// {"en":"Hi","de":""}. Two cultures with the same name in the list make Add throw.
		/// </summary>
		public Dictionary<string, string> ToDictionary(List<CultureInfo> languages)
		{
			Dictionary<string, string> tmpDictonary = new Dictionary<string, string>(languages.Count);
			foreach (CultureInfo l in languages)
			{
				string value = string.Empty;
				if (this.ContainsCulture(l))
				{
					value = this[l];
				}

				tmpDictonary.Add(l.Name, value);
			}

			return tmpDictonary;
		}

		/// <summary>
		/// Sorts the cultures ordinally by name, joins them as name:text with a comma after each,
		/// then drops the last comma. For {sv-SE:"Hej", en-US:"Hi"} the result is
		/// "en-US:Hi,sv-SE:Hej". An empty map returns the type name instead.
		/// </summary>
		public override string ToString()
		{
			lock (this)
			{
				if (this.Languages == null)
				{
					return base.ToString();
				}

				if (Languages.Count == 0)
				{
					return base.ToString();
				}

				string returnString = string.Empty;
				List<CultureInfo> cultures = new List<CultureInfo>();
				cultures.AddRange(stringMap.Keys);
				cultures.Sort(new CISorter());

				foreach (CultureInfo ci in cultures)
				{
					returnString += $"{ci}:{stringMap[ci]},";
				}

				return returnString.Substring(0, returnString.Length - 1);
			}
		}

		public void RemoveCulture(CultureInfo ci)
		{
			if (stringMap.ContainsKey(ci))
			{
				stringMap.Remove(ci);
			}
		}

		public bool ContainsCulture(CultureInfo ci)
		{
			return stringMap.ContainsKey(ci);
		}

		/// <summary>
		/// Emits a string element with one value element per culture whose text is not blank, each
		/// wrapped in CDATA. Any "]]&gt;" inside the text is split across two CDATA sections, so
		/// "a]]&gt;b" is written as "a]]]]&gt;&lt;![CDATA[&gt;b" and reads back unchanged.
		/// </summary>
		public string ToXml()
		{
			if (LocaleString.IsNullOrEmpty(this))
			{
				return string.Empty;
			}

			if (this.Languages == null)
			{
				return string.Empty;
			}

			StringBuilder ret = new StringBuilder();
			ret.Append("<string>");
			foreach (CultureInfo l in this.Languages)
			{
				if (string.IsNullOrWhiteSpace(this[l]))
                {
					continue;
                }

				ret.Append("<value language=\"" + l.Name + "\">");
				ret.Append("<![CDATA[");
				ret.Append(this[l].Replace("]]>", "]]]]><![CDATA[>"));
				ret.Append("]]>");
				ret.Append("</value>");
			}

			ret.Append("</string>");
			// When every culture held only whitespace, no value element was written, and an empty
			// string is returned instead of an empty element.
			if (ret.ToString().Equals("<string></string>"))
			{
				return string.Empty;
			}

			return ret.ToString();
		}

		/// <summary>
		/// Copies only the non-empty entries of each side and compares their sorted ToString forms.
		/// A culture that is empty on one side and missing on the other therefore does not make the
		/// two differ. Two instances with no text both render the type name and compare equal.
		/// </summary>
		public bool Equals(LocaleString localeString)
		{
			if (localeString == null)
			{
				return false;
			}

			LocaleString valueOne = new LocaleString();
			LocaleString valueTwo = new LocaleString();

			foreach (CultureInfo ci in this.Languages)
			{
				if (!string.IsNullOrEmpty(this[ci]))
				{
					valueOne[ci] = this[ci];
				}
			}

			foreach (CultureInfo ci in localeString.Languages)
			{
				if (!string.IsNullOrEmpty(localeString[ci]))
				{
					valueTwo[ci] = localeString[ci];
				}
			}

			if (valueOne.ToString().Equals(valueTwo.ToString()))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Copies each entry into a new map. The CultureInfo keys are the same instances as in the
		/// original, and strings are immutable.
		/// </summary>
		public object Clone()
		{
			LocaleString ret = new LocaleString();
			foreach (CultureInfo c in stringMap.Keys)
			{
				ret[c] = stringMap[c];
			}

			return ret;
		}

		/// <summary>
		/// Orders cultures by ordinal comparison of their names, which gives ToString the same
		/// order whatever order the cultures were added in.
		/// </summary>
		private class CISorter : IComparer<CultureInfo>
		{
			public int Compare(CultureInfo x, CultureInfo y)
			{
#pragma warning disable CA1309
				return string.Compare(x.ToString(), y.ToString(), StringComparison.Ordinal);
#pragma warning restore CA1309
			}
		}
	}
}
