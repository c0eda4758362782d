// Stand-in for Brimeto.Vce.Coordinates.EnabledStatus of the host application's SDK: whether a coordinate takes part in computations.
namespace Brimeto.Vce.Coordinates
{
    public enum EnabledStatus
    {
        Enabled,
        Disabled,
        FullyEnabled,
        Free,
        Check,
        /// <summary>Horizontal and vertical parts both enabled.</summary>
        BOTH_ENABLED,
    }
}
