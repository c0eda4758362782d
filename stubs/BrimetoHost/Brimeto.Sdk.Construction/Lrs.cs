// Stand-in for Brimeto.Sdk.Construction.Lrs of the host application's SDK (linear referencing): the value of a measure that is not one.
namespace Brimeto.Sdk.Construction
{
    public static class Lrs
    {
        public const double InvalidMeasure = double.NaN;
    }
}
