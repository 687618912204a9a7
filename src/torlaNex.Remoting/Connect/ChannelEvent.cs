/*
 * Names the channel events as static string properties: publishing, unpublishing and synchronizing
 * a channel, changes to entities, field sets, specification fields and links inside a channel, and
 * an assortment copy within a channel. The struct holds no instance state, so its members are
 * reached only through the type name, and every getter returns a fixed literal. Code that raises
 * or filters connector events can compare against these values instead of repeating the literals.
 */
namespace torlaNex.Remoting.Connect
{
  public struct ChannelEvent
  {
    public static string ChannelPublish
    {
      get
      {
        return "ChannelPublish";
      }
    }

    public static string ChannelUnPublish
    {
      get
      {
        return "ChannelUnPublish";
      }
    }

    public static string ChannelSynchronize
    {
      get
      {
        return "ChannelSynchronize";
      }
    }

    public static string ChannelEntityUpdated
    {
      get
      {
        return "ChannelEntityUpdate";
      }
    }

    public static string ChannelEntityAdded
    {
      get
      {
        return "ChannelEntityAdded";
      }
    }

    public static string ChannelEntityDeleted
    {
      get
      {
        return "ChannelEntityDeleted";
      }
    }

    public static string ChannelEntityFieldSetUpdated
    {
      get
      {
        return "ChannelEntityFieldSetUpdated";
      }
    }

    public static string ChannelEntitySpecificationFieldAdded
    {
      get
      {
        return "ChannelEntitySpecificationFieldAdded";
      }
    }

    public static string ChannelEntitySpecificationFieldUpdated
    {
      get
      {
        return "ChannelEntitySpecificationFieldUpdated";
      }
    }

    public static string ChannelLinkAdded
    {
      get
      {
        return "ChannelLinkAdded";
      }
    }

    public static string ChannelLinkDeleted
    {
      get
      {
        return "ChannelLinkDeleted";
      }
    }

    public static string ChannelLinkUpdated
    {
      get
      {
        return "ChannelLinkUpdated";
      }
    }

    public static string ChannelAssortmentCopiedInChannel
    {
      get
      {
        return "ChannelAssortmentCopiedInChannel";
      }
    }
  }
}
