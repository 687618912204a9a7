using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
    /// <summary>
    /// Data class that holds a localized string for every possible locale in the torlaNex PIM Model
    /// This class is used as a resource for all other Data classes that is enclosed in the DataModel
    /// </summary>
    [DataContract]
	[KnownType(typeof(Dictionary<string, string>))]
	[Serializable]
	public class DtoLocaleString
	{
        /// <summary>
        /// Gets and sets a dictionary of all locales and it's corresponding string.
        /// </summary>
        [DataMember]
		public Dictionary<string, string> StringMap { get; set; }
	}
}
