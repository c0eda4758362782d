// Stand-in for Brimeto.Vce.Alignment.Parameters.HorizontalDistance of the host application's SDK: a length measured horizontally along an alignment (a station or a curve length).
namespace Brimeto.Vce.Alignment.Parameters
{
    public class HorizontalDistance
    {
        public HorizontalDistance(double value) { Value = value; }
        public double Value { get; set; }
        public static explicit operator HorizontalDistance(double value) => new HorizontalDistance(value);
        public static explicit operator double(HorizontalDistance distance) => distance.Value;
    }
}
