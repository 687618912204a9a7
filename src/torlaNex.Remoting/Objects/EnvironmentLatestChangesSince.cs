/*
 * Reports which kinds of model and configuration data changed since some point, with the ids of
 * changed CVLs and CVL keys; AnyChanges folds the change flags into one answer.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class EnvironmentLatestChangesSince
	{
		/// <summary>
		/// Both id lists start empty so callers can add to them without null checks.
		/// </summary>
		public EnvironmentLatestChangesSince()
		{
			this.CVLIds = new List<string>();
			this.CVLKeyIds = new List<int>();
		}

		/// <summary>
		/// True when any of the twelve IsChanged flags is set; IsModelReloaded and the two id lists
		/// are not consulted, so a reload flag alone, or a filled CVLIds with every flag false,
		/// gives false.
		/// </summary>
		public bool AnyChanges => this.IsChangedCategories || this.IsChangedCVL || this.IsChangedCVLValues || this.IsChangedEntityTypes || this.IsChangedFieldSets || this.IsChangedFieldTypes || this.IsChangedLanguages ||
					   this.IsChangedLinkTypes || this.IsChangedServerSettings || this.IsChangedRestrictedFieldPermission || this.IsChangedUsers || this.IsChangedRoles;

		#region Public properties

		[DataMember]
		public bool IsChangedCategories { get; set; }

		[DataMember]
		public bool IsChangedCVL { get; set; }

		[DataMember]
		public List<string> CVLIds { get; set; }

		[DataMember]
		public bool IsChangedCVLValues { get; set; }

		[DataMember]
		public List<Int32> CVLKeyIds { get; set; }

		[DataMember]
		public bool IsChangedFieldSets { get; set; }

		[DataMember]
		public bool IsChangedFieldTypes { get; set; }

		[DataMember]
		public bool IsChangedLinkTypes { get; set; }

		[DataMember]
		public bool IsChangedEntityTypes { get; set; }

		[DataMember]
		public bool IsChangedLanguages { get; set; }

		[DataMember]
		public bool IsChangedServerSettings { get; set; }

		[DataMember]
		public bool IsChangedRestrictedFieldPermission { get; set; }

		[DataMember]
		public bool IsChangedUsers { get; set; }

		[DataMember]
		public bool IsChangedRoles { get; set; }

		[DataMember]
		public bool IsModelReloaded { get; set; }

		#endregion
	}
}
