/*
 * Names five link events as static string properties: added, updated, deleted, activated and
 * inactivated. Each getter returns a literal identical to its property name.
 */
namespace torlaNex.Remoting.Connect
{
  public struct LinkEvent
  {
    public static string LinkAdded
    {
      get
      {
        return "LinkAdded";
      }
    }

    public static string LinkUpdated
    {
      get
      {
        return "LinkUpdated";
      }
    }

    public static string LinkDeleted
    {
      get
      {
        return "LinkDeleted";
      }
    }

    public static string LinkActivated
    {
      get
      {
        return "LinkActivated";
      }
    }

    public static string LinkInactivated
    {
      get
      {
        return "LinkInactivated";
      }
    }
  }
}
