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
            /// <summary>The abbreviation of the project's area unit (square metres when there is no project).</summary>
        public string AreaAbbreviation()
        {
            var type = project?.Units.Area.DisplayType ?? Brimeto.Vce.Interfaces.Units.AreaType.Meter;
            switch (type)
            {
                case Brimeto.Vce.Interfaces.Units.AreaType.Foot:
                case Brimeto.Vce.Interfaces.Units.AreaType.USFoot:
                    return "ft²";
                case Brimeto.Vce.Interfaces.Units.AreaType.Yard:
                    return "yd²";
                case Brimeto.Vce.Interfaces.Units.AreaType.Hectare:
                    return "ha";
                case Brimeto.Vce.Interfaces.Units.AreaType.Acre:
                    return "ac";
                default:
                    return "m²";
            }
        }

        /// <summary>The abbreviation of the project's linear unit (metres when there is no project).</summary>
        public string LinearAbbreviation()
        {
            var type = project?.Units.Linear.DisplayType ?? Brimeto.Vce.Interfaces.Units.LinearType.Meter;
            switch (type)
            {
                case Brimeto.Vce.Interfaces.Units.LinearType.Foot:
                case Brimeto.Vce.Interfaces.Units.LinearType.USFoot:
                    return "ft";
                case Brimeto.Vce.Interfaces.Units.LinearType.Yard:
                    return "yd";
                default:
                    return "m";
            }
        }
    }
}
