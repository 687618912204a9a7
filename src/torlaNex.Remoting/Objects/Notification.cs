/*
 * Plain data holder for a notification: its name, the ComplexQuery it carries, condition and
 * parameter strings, owning user, type and status.
 */
using torlaNex.Remoting.Query;

namespace torlaNex.Remoting.Objects
{
	public class Notification
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public ComplexQuery Query { get; set; }
		public string Condition { get; set; }
		public string Parameter { get; set; }
		public string Username { get; set; }
		public string NotificationType { get; set; }
		public string Status { get; set; }
	}
}
