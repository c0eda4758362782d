// Stand-in for Brimeto.Vce.SurveyCAD.LSPoint of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.SurveyCAD
{
    /// <summary>A point of a line style pattern: along the line (X) and across it (Y).</summary>
    public class LSPoint
    {
        public LSPoint(double x, double y) { X = x; Y = y; }

        public double X { get; }
        public double Y { get; }
    }
}
