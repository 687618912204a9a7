/*
 * Pairs a connector id with action and message text under an integer id.
 */
namespace torlaNex.Remoting.Connect
{
  public class ConnectorMessage
  {
    public int Id { get; set; }

    public string ConnectorId { get; set; }

    public string Action { get; set; }

    public string Message { get; set; }
  }
}
