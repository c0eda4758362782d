using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Provides access to corridor template area information.
    /// </summary>
    public interface ICorridorTemplateAreas
    {
        /// <summary>
        /// Gets the end areas.
        /// </summary>
        /// <param name="hasQuestionableArea">if set to <c>true</c> [had questionable area].</param>
        List<Vce.Corridor.ITemplateArea> GetEndAreas(out bool hasQuestionableArea);
        /// <summary>
        /// Formats the area.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="area">The area.</param>
        string FormatArea(Vce.Core.Components.Project project, double area);
        /// <summary>
        /// Gets the get project.
        /// </summary>
        Vce.Core.Components.Project GetProject { get; }
    }
} 
