// Stand-in for Brimeto.Vce.Corridor.NumericOffset of the host application's SDK: a template node's horizontal offset given as a number.
namespace Brimeto.Vce.Corridor
{
    public class NumericOffset
    {
        public NumericOffset(double value) { Value = value; }

        public double Value { get; }

        public static explicit operator NumericOffset(double value) => new NumericOffset(value);

        public static explicit operator double(NumericOffset offset) => offset.Value;
    }
}
