/*
 * Names nine entity events as static string properties: add, update and delete, lock and unlock, a
 * comment being added, a field set update, and specification fields being added or updated. Each
 * getter returns a literal equal to its property name, so values can be compared by ordinary
 * string equality.
 */
namespace torlaNex.Remoting.Connect
{
  public struct EntityEvent
  {
    public static string EntityAdded
    {
      get
      {
        return "EntityAdded";
      }
    }

    public static string EntityUpdated
    {
      get
      {
        return "EntityUpdated";
      }
    }

    public static string EntityDeleted
    {
      get
      {
        return "EntityDeleted";
      }
    }

    public static string EntityLocked
    {
      get
      {
        return "EntityLocked";
      }
    }

    public static string EntityUnLocked
    {
      get
      {
        return "EntityUnLocked";
      }
    }

    public static string EntityCommentAdded
    {
      get
      {
        return "EntityCommentAdded";
      }
    }

    public static string EntityFieldsetUpdated
    {
      get
      {
        return "EntityFieldsetUpdated";
      }
    }

    public static string EntitySpecificationFieldAdded
    {
      get
      {
        return "EntitySpecificationFieldAdded";
      }
    }

    public static string EntitySpecificationFieldUpdated
    {
      get
      {
        return "EntitySpecificationFieldUpdated";
      }
    }
  }
}
