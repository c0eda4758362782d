// Stand-in for Brimeto.Vce.Units.DoubleMath of the host application's SDK: the default distance a distance prompt starts from.
namespace Brimeto.Vce.Units
{
    public static class DoubleMath
    {
        /// <summary>No distance given yet.</summary>
        public const double DefaultDistance = double.NaN;
    }
}
