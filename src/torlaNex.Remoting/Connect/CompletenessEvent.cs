/*
 * Names completeness events for rules, entities and groups as static string properties. Each
 * returned literal carries a "Completeness" prefix that the property name lacks, so the property
 * name alone is not the value sent.
 */
namespace torlaNex.Remoting.Connect
{
  public struct CompletenessEvent
  {
    public static string RuleComplete
    {
      get
      {
        return "CompletenessRuleComplete";
      }
    }

    public static string RuleIncomplete
    {
      get
      {
        return "CompletenessRuleIncomplete";
      }
    }

    public static string EntityComplete
    {
      get
      {
        return "CompletenessEntityComplete";
      }
    }

    public static string EntityInComplete
    {
      get
      {
        return "CompletenessEntityInComplete";
      }
    }

    public static string GroupIncomplete
    {
      get
      {
        return "CompletenessGroupIncomplete";
      }
    }

    public static string GroupComplete
    {
      get
      {
        return "CompletenessGroupComplete";
      }
    }
  }
}
