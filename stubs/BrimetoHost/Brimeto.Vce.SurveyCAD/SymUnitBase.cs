// Stand-in for Brimeto.Vce.SurveyCAD.SymUnitBase of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.SurveyCAD
{
    /// <summary>The unit a line style pattern is measured in.</summary>
    public enum SymUnitBase
    {
        Paper = 0,
        Device = 1,
        World = 2,
        /// <summary>One pattern repeated along the line.</summary>
        PatternUnitRepeatSinglePattern = 3
    }
}
