// Stand-in for Brimeto.Vce.Corridor.NumericOffset of the host application's SDK: a template node's horizontal offset given as a number.
namespace Brimeto.Vce.Corridor
{
    public class NumericOffset
    {
        public NumericOffset(double value) { Value = value; }

        public double Value { get; }

        /// <summary>The same offset, under the name the corridor template panel reads.</summary>
        public double Offset => Value;

        public static explicit operator NumericOffset(double value) => new NumericOffset(value);

        public static explicit operator double(NumericOffset offset) => offset.Value;
    }
}
