/*
 * Plain holder of a template field id, a template entity id and a username.
 */
namespace torlaNex.Remoting.Objects
{
    public class SpecificationTemplate
    {
        public string TemplateFieldId { get; set; }

        public int TemplateEntityId { get; set; }

        public string Username { get; set; }
    }
}
