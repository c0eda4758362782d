// Stand-in for Brimeto.Vce.Gem.SurfaceClassification of the host application's SDK: the kinds of surface a model can be classed as.
namespace Brimeto.Vce.Gem
{
    public enum SurfaceClassification
    {
        Normal,
        Default,
        Unclassified,
        ExistingGround,
        Design,
        Proposed,
        Working,
        Earth,
        EarthworksSurface,
        Dynamic,
        State,
        County,
        f3DSurface,
        /// <summary>A cut/fill model: the difference between two surfaces.</summary>
        CutFill
    }
}
