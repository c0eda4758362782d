// Stand-in for Brimeto.Vce.Units.CSDUnitProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Units
{
    /// <summary>Settings of the units of a coordinate system definition.</summary>
    public static class CSDUnitProperties
    {
        /// <summary>The number of decimals that means "not set: take the unit's own".</summary>
        public const int UnsetNumberOfDecimals = -1;
    }
}
