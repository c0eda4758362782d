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

        /// <summary>The pattern's length as designed.</summary>
        public double LSDesignPatternLength => Length;

        /// <summary>The pattern's dashes (from and to along it) in order.</summary>
        public System.Collections.Generic.List<LSPoint[]> Elements { get; } = new System.Collections.Generic.List<LSPoint[]>();

        /// <summary>The kind of the element at the index: 1 a dash, 0 past the last.</summary>
        public int ElementType(int index) => index < Elements.Count ? 1 : 0;
        public double ElementAlong(int index) => Elements[index][0].X;
        public double ElementLength(int index) => Elements[index][1].X - Elements[index][0].X;
    }
}
