/*
 * Gives each user permission a fixed string name, exposed as a static read-only property of a
 * sealed class; every getter returns a literal equal to its own property name, so callers
 * reference permissions by property rather than by typing the text.
 */
namespace torlaNex.Remoting.Security
{
	/// <summary>
	/// Only static properties are declared, so an instance of this class carries no state of its
	/// own.
	/// </summary>
	public sealed class UserPermission
	{
		/// <summary>
		/// Renaming a property here does not change the string it returns; the literal must be
		/// edited separately.
		/// </summary>
		public static string View { get { return "View"; } }
		public static string UpdateEntity { get { return "UpdateEntity"; } }
		public static string DeleteEntity { get { return "DeleteEntity"; } }
		public static string AddEntity { get { return "AddEntity"; } }
		public static string AddLink { get { return "AddLink"; } }
		public static string DeleteLink { get { return "DeleteLink"; } }
		public static string UpdateLink { get { return "UpdateLink"; } }
		public static string UpdateCVL { get { return "UpdateCVL"; } }
		public static string LockEntity { get { return "LockEntity"; } }
		public static string AddFile { get { return "AddFile"; } }
		public static string AddComments { get { return "AddComments"; } }
		public static string DeleteComments { get { return "DeleteComments"; } }
		public static string PublishChannel { get { return "PublishChannel"; } }
		public static string ViewLaunchApplications { get { return "ViewLaunchApplications"; } }
		/// <summary>
		/// The returned text keeps the lowercase prefix exactly as written, so an ordinal
		/// comparison against a differently cased string will not match.
		/// </summary>
		public static string torlaNexConnect { get { return "torlaNexConnect"; } }
		public static string torlaNexPrint { get { return "torlaNexPrint"; } }
		/// <summary>
		/// Here Administrator is only another name; nothing in this class ties it to the other
		/// permissions.
		/// </summary>
		public static string Administrator { get { return "Administrator"; } }
		public static string ManageLinkRules { get { return "ManageLinkRules"; } }
		public static string SharePlannerViews { get { return "SharePlannerViews"; } }
		public static string AdministerSpecificationTemplates { get { return "AdministerSpecificationTemplates"; } }
		public static string CopyEntity { get { return "CopyEntity"; } }
		public static string ChangeFieldSet { get { return "ChangeFieldSet"; } }
		public static string DeleteAllLinksForLinkType { get { return "DeleteAllLinksForLinkType"; } }
	}
}
