using System.Collections.Generic;

namespace torlaNex.Remoting.Extension.Interface
{
    /// <summary>
    /// Contract for plug-ins notified of changes to specification templates and categories, given
    /// by id.
    /// </summary>
    public interface ISpecificationListener
    {
        torlaNexContext Context { get; set; }

        /// <summary>
        /// If {Test} is used as a value for the {FieldType} setting, the internal {Test} method will be used. It can also be executed with ExecuteTask from Server Gui
        /// </summary>
        Dictionary<string, string> DefaultSettings { get; }

        /// <summary>
        /// Test method
        /// </summary>
        string Test();

        void SpecificationTemplateCreated(string templateId);

        void SpecificationTemplateUpdated(string templateId);

        void SpecificationTemplateDeleted(string templateId);

        void SpecificationCategoryCreated(string categoryId);

        void SpecificationCategoryUpdated(string categoryId);

        void SpecificationCategoryDeleted(string categoryId);
    }
}
