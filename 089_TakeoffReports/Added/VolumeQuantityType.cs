// 089's own missing type: the kind of quantity a surface-to-surface volume is computed for.
// The order follows the report generator's switches; the strata volumes are passed as number 3, which this order gives.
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
