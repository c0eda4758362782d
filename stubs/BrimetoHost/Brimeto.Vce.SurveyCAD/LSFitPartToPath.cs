// Stand-in for Brimeto.Vce.SurveyCAD.LSFitPartToPath of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.SurveyCAD
{
    /// <summary>The pattern runs along the line, a part cut off at its end.</summary>
    public class LSFitPartToPath : LSFitPattern
    {
    }
}
