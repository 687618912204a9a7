/*
 * Plain class, not a data contract, with public name, section id and numeric id fields.
 */
namespace torlaNex.Remoting.Print
{
    public class StructureObject
    {
        public string Name;
        public string SectionId;
        public int Id;

    }
}
