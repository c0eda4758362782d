// Stand-in for Brimeto.Vce.Coordinates.RegulatedCoordQuality of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Coordinates
{
    /// <summary>How a coordinate component was obtained.</summary>
    public enum RegulatedCoordQuality
    {
        UNKNOWN,
        FIXED,
        CONTROL,
        MEASURED,
        COMPUTED
    }
}
