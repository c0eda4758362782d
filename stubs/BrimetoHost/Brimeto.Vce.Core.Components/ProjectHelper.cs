// Stand-in for Brimeto.Vce.Core.Components.ProjectHelper of the host application's SDK: a project's descriptive values as text
// (name, creation date, time zone, coordinate system, geoid and vertical datum).
using System;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;

namespace Brimeto.Vce.Core.Components
{
    public class ProjectHelper
    {
        private readonly Project project;

        public ProjectHelper(Project project)
        {
            this.project = project;
        }

        public string Name => project.ProjectNiceName;

        /// <summary>When the project's file was made (now for a project not saved yet).</summary>
        public string DateCreated => (string.IsNullOrEmpty(project.FileName) || !System.IO.File.Exists(project.FileName) ? DateTime.Now : System.IO.File.GetCreationTime(project.FileName)).ToString("yyyy-MM-dd HH:mm:ss");

        public string TimeZoneModified => TimeZoneInfo.Local.StandardName;

        public string CoordinateSystem_Name => CSDContainer.ProvideCSDContainer(project).CSD.CoordinateSystem;

        public string CoordinateSystem_Geoid => CSDContainer.ProvideCSDContainer(project).CSD.Geoid?.Name ?? string.Empty;

        /// <summary>The geoid where the project has one, else the ellipsoid.</summary>
        public string VerticalDatum => string.IsNullOrEmpty(CoordinateSystem_Geoid) ? CSDContainer.ProvideCSDContainer(project).CSD.Datum.Ellipsoid.Name : CoordinateSystem_Geoid;
    }
}
