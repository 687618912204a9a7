/*
 * Supplies four CVL value event names as static string properties. Each getter returns a constant
 * literal equal to the property's own name, so callers compare names by value.
 */
namespace torlaNex.Remoting.Connect
{
  public struct CVLValueEvent
  {
    public static string CVLValueAdded
    {
      get
      {
        return "CVLValueAdded";
      }
    }

    public static string CVLValueUpdated
    {
      get
      {
        return "CVLValueUpdated";
      }
    }

    public static string CVLValueDeleted
    {
      get
      {
        return "CVLValueDeleted";
      }
    }

    public static string CVLValueDeletedAll
    {
      get
      {
        return "CVLValueDeletedAll";
      }
    }
  }
}
