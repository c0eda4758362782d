// Stand-in for Brimeto.Vce.Corridor.NumericDeltaElevation of the host application's SDK: a template node's rise or fall given as a number.
namespace Brimeto.Vce.Corridor
{
    public class NumericDeltaElevation
    {
        public NumericDeltaElevation(double value) { Value = value; }

        public double Value { get; }

        public static explicit operator NumericDeltaElevation(double value) => new NumericDeltaElevation(value);
    }
}
