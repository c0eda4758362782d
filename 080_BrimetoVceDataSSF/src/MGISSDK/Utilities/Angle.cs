// The SDK's GNSS construction model, as SsfFeatureReader uses it.
namespace Brimeto.MGISSDK.Utilities
{
    /// <summary>The unit of an angle handed to a construction.</summary>
    public enum Angle
    {
        Rad,
        Deg
    }
}
