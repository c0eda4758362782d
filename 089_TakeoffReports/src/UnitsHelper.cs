/*
 * Looks up the display suffix text for a project's linear, area, volume and thickness units. Each
 * getter returns an empty string for a null project. Otherwise it casts the project's unit
 * collection to its concrete class, reads the requested unit's SuffixIndex and asks that same unit
 * for the suffix at that index. Thickness first chooses a thickness unit type and then reuses the
 * linear lookup.
 */
namespace Takeoff.Reports
{
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Interfaces.Units;
    using Brimeto.Vce.Units;

    internal static class UnitsHelper
    {
        internal static string GetLinearSuffix(Project project, LinearType sourceType)
        {
            if (project == null)
            {
                return string.Empty;
            }
            Brimeto.Vce.Units.Linear linear = (Brimeto.Vce.Units.Linear)project.Units.Linear;
            // The unit is indexed twice by sourceType: once to get its selected suffix index, then
            // to turn that index into text.
            int suffixIndex = ((LinearUnit)linear.Units[sourceType]).SuffixIndex;
            return ((LinearUnit)linear.Units[sourceType]).GetSuffix(suffixIndex);
        }
        internal static string GetAreaSuffix(Project project, AreaType sourceType)
        {
            if (project == null)
            {
                return string.Empty;
            }
            Brimeto.Vce.Units.Area area = (Brimeto.Vce.Units.Area)project.Units.Area;
            int suffixIndex = ((AreaUnit)area.Units[sourceType]).SuffixIndex;
            return ((AreaUnit)area.Units[sourceType]).GetSuffix(suffixIndex);
        }
        internal static string GetVolumeSuffix(Project project, VolumeType sourceType)
        {
            if (project == null)
            {
                return string.Empty;
            }
            Brimeto.Vce.Units.Volume volume = (Brimeto.Vce.Units.Volume)project.Units.Volume;
            int suffixIndex = ((VolumeUnit)volume.Units[sourceType]).SuffixIndex;
            return ((VolumeUnit)volume.Units[sourceType]).GetSuffix(suffixIndex);
        }
        internal static string GetThicknessSuffix(Project project)
        {
            if (project == null)
            {
                return string.Empty;
            }
            // A Feet display type selects ThicknessFt; every other linear display type selects
            // ThicknessIn.
            LinearType lT = (((IUnit<LinearType, double>)project.Units.Linear).DisplayType == LinearType.Feet) ? LinearType.ThicknessFt : LinearType.ThicknessIn;
            return GetLinearSuffix(project, lT);
        }
    }
}
