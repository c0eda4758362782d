// Stand-in for Brimeto.Vce.SurveyCAD.LSFitPattern of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.SurveyCAD
{
    /// <summary>How a line style's pattern is fitted to a line.</summary>
    public abstract class LSFitPattern
    {
    }
}
