// Stand-in for Brimeto.Vce.Corridor.NumericSlopeType of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Corridor
{
    /// <summary>How a numeric slope is shown.</summary>
    public enum NumericSlopeType
    {
        Percent,
        PerMillage,
        Other
    }
}
