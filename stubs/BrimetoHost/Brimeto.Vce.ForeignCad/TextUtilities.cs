// Stand-in for Brimeto.Vce.ForeignCad.TextUtilities of the host application's SDK: reading values out of CAD texts.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.ForeignCad
{
    public static class TextUtilities
    {
        /// <summary>The elevation a text gives (its number, in the project's display length unit) in internal units; a text with no
        /// number throws UnitsException.</summary>
        public static double ParseElevationText(string text, Project project) => project.Units.Linear.Parse(text);
    }
}
