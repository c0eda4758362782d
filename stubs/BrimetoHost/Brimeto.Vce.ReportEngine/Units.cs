// Stand-in for Brimeto.Vce.ReportEngine.Units of the host application's SDK: the unit texts a report writes for a project.
namespace Brimeto.Vce.ReportEngine
{
    public class Units
    {
        private readonly Brimeto.Vce.Core.Components.Project project;

        public Units(Brimeto.Vce.Core.Components.Project project)
        {
            this.project = project;
        }

        /// <summary>The abbreviation of the project's volume unit (cubic metres when there is no project).</summary>
        public string VolumeAbbreviation()
        {
            var type = project?.Units.Volume.DisplayType ?? Brimeto.Vce.Interfaces.Units.VolumeType.Meter;
            switch (type)
            {
                case Brimeto.Vce.Interfaces.Units.VolumeType.Foot:
                case Brimeto.Vce.Interfaces.Units.VolumeType.USFoot:
                    return "ft³";
                case Brimeto.Vce.Interfaces.Units.VolumeType.Yard:
                    return "yd³";
                default:
                    return "m³";
            }
        }
    }
}
