// Stand-in for Brimeto.Vce.Data.MobileMapping.Visualization.MobileMappingGraphicsEngine of the host application's SDK: which
// graphics engine draws a run view (the names the callers give).
namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public enum MobileMappingGraphicsEngine
    {
        Classic,
        Oview,
        Legacy,
        VCE
    }
}
