// Stand-in for Brimeto.Sdk.Units.LinearDistance of the host application's SDK: the smallest lengths (metres) taken as more than none.
namespace Brimeto.Sdk.Units
{
    public static class LinearDistance
    {
        public const double SmallValue = 1e-6;
    }
}
