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
    }
}
