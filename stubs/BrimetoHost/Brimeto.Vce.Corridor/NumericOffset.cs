// Stand-in for Brimeto.Vce.Corridor.NumericOffset of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Corridor
{
    /// <summary>An offset given as a number.</summary>
    public class NumericOffset
    {
        public NumericOffset(double offset) { Offset = offset; }

        public double Offset { get; }

        public static explicit operator NumericOffset(double offset) => new NumericOffset(offset);
    }
}
