/*
 * Names six specification events as static string properties: template fields and categories can
 * each be added, updated or deleted. Each getter returns a literal equal to its property name. The
 * struct has no instance state, so it serves only as a holder for these constants.
 */
namespace torlaNex.Remoting.Connect
{
  public struct SpecificationEvent
  {
    public static string SpecificationTemplateFieldAdded
    {
      get
      {
        return "SpecificationTemplateFieldAdded";
      }
    }

    public static string SpecificationTemplateFieldUpdated
    {
      get
      {
        return "SpecificationTemplateFieldUpdated";
      }
    }

    public static string SpecificationTemplateFieldDeleted
    {
      get
      {
        return "SpecificationTemplateFieldDeleted";
      }
    }

    public static string SpecificationCategoryAdded
    {
      get
      {
        return "SpecificationCategoryAdded";
      }
    }

    public static string SpecificationCategoryUpdated
    {
      get
      {
        return "SpecificationCategoryUpdated";
      }
    }

    public static string SpecificationCategoryDeleted
    {
      get
      {
        return "SpecificationCategoryDeleted";
      }
    }
  }
}
