// Stand-in for Brimeto.Vce.UI.Construction.ThicknessUtilities of the host application: the unit material thicknesses
// are shown in. The stand-in's large thickness unit is the project's display length unit.
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.UI.Construction
{
    public static class ThicknessUtilities
    {
        /// <summary>The abbreviation of the unit large thicknesses (depths of strata) are shown in.</summary>
        public static string GetLargeThicknessUnits(Project project)
        {
            var linear = (Brimeto.Vce.Units.Linear)project.Units.Linear;
            return ((Brimeto.Vce.Units.LinearUnit)linear.Find(LinearType.Display)).Abbreviation;
        }
    

        /// <summary>Shows the edit's distance in the unit thicknesses are shown in and gives that unit's abbreviation.</summary>
        public static string SetThicknessUnits(Brimeto.Vce.Interfaces.Client.IProject project, Brimeto.Vce.UI.Controls.DistanceEdit edit)
        {
            var linear = (Brimeto.Vce.Units.Linear)project.Units.Linear;
            edit.DisplayUnit = linear.DisplayType;
            return ((Brimeto.Vce.Units.LinearUnit)linear.Find(LinearType.Display)).Abbreviation;
        }
}
}
