/*
 * Describes one specification field, and can build a copy of another such field tied to a given
 * culture.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions.EntityState
{
    public class StateSpecificationField
    {
		/// <summary>
		/// Set only by the copying constructor; the parameterless one leaves it null.
		/// </summary>
		private readonly CultureInfo _currentLanguage;

		public StateSpecificationField() { }

		/// <summary>
		/// Copies each property by plain assignment, so the Name dictionary and any reference-typed
		/// Value are shared with the source rather than cloned; a null source throws.
		/// </summary>
		public StateSpecificationField(CultureInfo language, StateSpecificationField allLanguagesStateSpecificationField)
		{
			_currentLanguage = language;

			Id = allLanguagesStateSpecificationField.Id;
			Name = allLanguagesStateSpecificationField.Name;
			Category = allLanguagesStateSpecificationField.Category;
			Unit = allLanguagesStateSpecificationField.Unit;
			Value = allLanguagesStateSpecificationField.Value;
			AdditionalData = allLanguagesStateSpecificationField.AdditionalData;
			Format = allLanguagesStateSpecificationField.Format;
			CvlId = allLanguagesStateSpecificationField.CvlId;
			SpecificationEntityId = allLanguagesStateSpecificationField.SpecificationEntityId;
		}

		public string Id { get; set; }
		public Dictionary<string, string> Name { get; set; }
		public string Category { get; set; }
		public string Unit { get; set; }
		public object Value { get; set; }
		public string AdditionalData { get; set; }
		public string Format { get; set; }
		public string CvlId { get; set; }
		public int SpecificationEntityId { get; set; }
	}
}
