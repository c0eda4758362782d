// Stand-in for Brimeto.Vce.Corridor.NumericElevation of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Corridor
{
    /// <summary>An elevation given as a number.</summary>
    public class NumericElevation
    {
        public NumericElevation(double elevation) { Elevation = elevation; }

        public double Elevation { get; }

        public static explicit operator NumericElevation(double elevation) => new NumericElevation(elevation);
    }
}
