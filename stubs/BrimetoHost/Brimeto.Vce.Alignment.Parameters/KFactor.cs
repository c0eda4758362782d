// Stand-in for Brimeto.Vce.Alignment.Parameters.KFactor of the host application's SDK: the K factor of a vertical curve: the horizontal length over which the grade changes by one percent.
namespace Brimeto.Vce.Alignment.Parameters
{
    public class KFactor
    {
        public KFactor(double value) { Value = value; }
        public double Value { get; set; }
        public static explicit operator KFactor(double value) => new KFactor(value);
        public static explicit operator double(KFactor factor) => factor.Value;
    }
}
