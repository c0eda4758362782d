// The kind of quantity a surface-to-surface volume is computed for.
// The order follows the report generator's switches; its strata volumes are number 3 in the build the generator comes from.
namespace Takeoff.Reports
{
    internal enum VolumeQuantityType
    {
        Subgrades,
        TopsoilRemoval,
        TopsoilReplacement,
        Strata,
        OverExcavate,
        Base,
    }
}
