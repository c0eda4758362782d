// Written from its callers in SsfFeatureReader: the SDK's GNSS construction model, which no file of the first commit holds.
namespace Brimeto.MGISSDK.Utilities
{
    /// <summary>The unit of an angle handed to a construction.</summary>
    public enum Angle
    {
        Rad,
        Deg
    }
}
