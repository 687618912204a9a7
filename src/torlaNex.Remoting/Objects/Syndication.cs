/*
 * Plain property bag for a syndication: id, name, extension id and display name, mapping name,
 * output format, and workarea id and name.
 */
namespace torlaNex.Remoting.Objects
{
    public class Syndication
    {
        public string ExtensionDisplayName { get; set; }

        public string ExtensionId { get; set; }

        public int Id { get; set; }

        public string MappingName { get; set; }

        public string Name { get; set; }

        public string OutputFormat { get; set; }

        public string WorkareaId { get; set; }

        public string WorkareaName { get; set; }
    }
}
