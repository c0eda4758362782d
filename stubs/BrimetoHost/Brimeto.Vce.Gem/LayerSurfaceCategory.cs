// Stand-in for Brimeto.Vce.Gem.LayerSurfaceCategory of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>The category a takeoff layer's surface belongs to.</summary>
    public enum LayerSurfaceCategory : uint
    {
        None,
        Existing,
        Design,
        Subgrade,
        Construction,
        Earthwork,
        Information,
        Project,
        Sculpted,
        Constructed,
        Natural,
        Combined,
        Virtual,
        topsoil,
        topsoil_replace,
        DesignBelow,
        Surface_3D,
        // The categories the site-areas validation panel shades by.
        Base,
        Exposed,
        Surface,
        SURFACE_CATEGORY_EXISTING = Existing,
        SURFACE_CATEGORY_DESIGN = Design,
        SiteImprove,
        Undefined,
        /// <summary>The topsoil layers (the other name of topsoil).</summary>
        Topsoil = topsoil,
        /// <summary>The subsoil layers.</summary>
        Subsoil,
        // The area-of-interest panel's categories: the organic, escrow and influence surfaces.
        Organic,
        Escrow,
        InfluenceDtm,
        /// <summary>The site improvements under the site-region naming panel's name.</summary>
        SiteImprovement = SiteImprove,
        // The takeoff layers panel's tabs: no category, the original ground (the existing surface), and the other, unused and utility layers.
        Unknown = None,
        Original = Existing,
        Other = InfluenceDtm + 1,
        Unused,
        Utility,
        // The site-regions identifying panel's categories, under the names of its two versions for the same choice: the
        // landscape/fill, finished-grade/cut, vegetative/topsoil and site-improvement/existing-landscape choices; removals (no
        // choice), the bury-depth and existing-grade layers, and the utilities.
        Removals,
        Fill,
        Cut,
        BuryDepth,
        TopSoilLandscape = Fill,
        FinishedGrade = Cut,
        Vegetative = Topsoil,
        ExistingLandscape = SiteImprovement,
        ExistingGrade = Existing,
        Utilities = Utility,
        // The use-excess-topsoil panel's category: a value of its own.
        Roadway,
        // The map layers panel's categories: values of their own.
        Crusher,
        Curb,
        Grind,
        Split,
        // The over-excavation command's name for the existing ground.
        ExistingGround = Existing,
    }
}
