/*
 * Holds a connector's id, type name, started flag and settings, which the constructor starts as an
 * empty, non-null dictionary.
 */
using System.Collections.Generic;

namespace torlaNex.Remoting.Connect
{
  public class Connector
  {
    public Connector()
    {
      this.Settings = new Dictionary<string, string>();
    }

    public string Id { get; set; }

    public string TypeName { get; set; }

    public bool IsStarted { get; set; }

    public Dictionary<string, string> Settings { get; set; }
  }
}
