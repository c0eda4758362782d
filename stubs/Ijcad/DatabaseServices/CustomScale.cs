// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.CustomScale: a plot scale as paper units to drawing units.
namespace Itjp.Ijcad.DatabaseServices
{
    public struct CustomScale
    {
        public CustomScale(double numerator, double denominator) { Numerator = numerator; Denominator = denominator; }
        public double Numerator { get; }
        public double Denominator { get; }
        public double GetScale() => Numerator / Denominator;
    }
}
