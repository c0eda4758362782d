// Stand-in for Brimeto.Vce.Alignment.Parameters.Elevation of the host application's SDK: an elevation of a vertical alignment; UseExisting keeps the elevation already there.
namespace Brimeto.Vce.Alignment.Parameters
{
    public class Elevation
    {
        public static readonly Elevation UseExisting = new Elevation(double.NaN);

        public Elevation(double value) { Value = value; }
        public double Value { get; set; }
        public static implicit operator Elevation(double value) => new Elevation(value);
        public static explicit operator double(Elevation elevation) => elevation.Value;
    }
}
