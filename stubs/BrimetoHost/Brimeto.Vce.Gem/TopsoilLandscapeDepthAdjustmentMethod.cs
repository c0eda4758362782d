// Stand-in for Brimeto.Vce.Gem.TopsoilLandscapeDepthAdjustmentMethod of the host application's SDK: how a site improvement's depth is adjusted.
namespace Brimeto.Vce.Gem
{
    public enum TopsoilLandscapeDepthAdjustmentMethod
    {
        None,
        AdjustNoAdjustment,
        ConstantDepth,
        ConstantElevation,
        AddedDepth,
        MaintainExcessOnDestinationLandscape,
        AdjustBothFromTopsoilSurfaceDepth,
        AbsoluteDepth,
        AverageDepth,
        Elevation,
        MEASURED,
        UseSpecificValue,
        WithinLayer,
    }
}
