// Stand-in for Brimeto.Vce.SurveyCAD.LSPattern of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.SurveyCAD
{
    /// <summary>The repeating length of a line style and its unit.</summary>
    public class LSPattern
    {
        public LSPattern(double length, SymUnitBase unit) { Length = length; Unit = unit; }

        public double Length { get; }
        public SymUnitBase Unit { get; }
        /// <summary>The length the pattern keeps clear at the end of a line.</summary>
        public double LSDesignEndLength { get; set; }
    }
}
