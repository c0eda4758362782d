/*
 * Pairs the project data and template data that are loaded or saved together as one model.
 */
using Brimeto.Solvarix.Storage.Core.Model;

namespace Brimeto.Solvarix.Storage.Converter
{
    public class ProjectModelContainer
    {
        public ProjectDataContainer ProjectDataContainer { get; set; }
        public TemplateDataContainer TemplateDataContainer { get; set; }
    }
}
