// Stand-in for Brimeto.Vce.Corridor.NumericDeltaElevation of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Corridor
{
    /// <summary>A height above the reference node given as a number.</summary>
    public class NumericDeltaElevation
    {
        public NumericDeltaElevation(double deltaElevation) { DeltaElevation = deltaElevation; }

        public double DeltaElevation { get; }

        public static explicit operator NumericDeltaElevation(double deltaElevation) => new NumericDeltaElevation(deltaElevation);
    }
}
