using System;
using System.Collections;
using System.Linq;

namespace Brimeto.Sdk.Serialization
{
    /// <summary>
    /// Builder for <see cref="Hashtable"/> containig component properties
    /// </summary>
    public class ComponentHashtableBuilder
    {
        private readonly Project _project;

        public ComponentHashtableBuilder(Project project)
        {
            if (project == null) throw new ArgumentNullException(nameof(project));

            _project = project;
            _project.Component = project.Component ?? throw new ArgumentNullException(nameof(project));
        }

        /// <summary>
        /// Returns <see cref="Hashtable"/> with components properties
        /// </summary>
        /// <param name="serialNumber">Serial number of the component to search for. The project's main
        /// component is checked first, then the list of components
        /// </param>
        /// <returns>Hashtable with component properties or null if component with <see paramref="serialNumber"/>
        /// isn't found in the project
        /// </returns>
        public Hashtable GetComponentProperties(uint serialNumber)
        {
            Component component = null;

            if (_project?.Component.SerialNumber == serialNumber)
            {
                component = _project.Component;
            }
            else
            {
                component = _project.Components.FirstOrDefault(a => a.SerialNumber == serialNumber);
            }

            if (component == null)
            {
                // requested component isn't found in the input stream
                return null;
            }

            return ConvertToHashtable(new MemberPersistentSource(component.Members));
        }

        private Hashtable ConvertToHashtable(Brimeto.Vce.Persistence.IPersistentComponentSource componentSource)
        {
            Hashtable componentProperties = new();
            foreach (string fieldName in componentSource.FieldNames)
            {
                componentProperties.Add(fieldName, componentSource.GetValue(fieldName));
            }
            return componentProperties;
        }
    }
}
