// Stand-in for Brimeto.Sdk.Units.Ratios of the host application's SDK: the smallest ratios and volumes taken as more than none.
namespace Brimeto.Sdk.Units
{
    public static class Ratios
    {
        public const double SmallValue = 1e-9;
    }
}
