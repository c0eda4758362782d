// ReportDataGenerator: the names src/ReportDataGenerator.SiteImprovementsAndWarnings.cs gives members the other
// files hold (the site improvement of a region, the surface area cut for it and its limit), handing on to them; and the cut/fill
// computation its strata accumulation calls.
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry.Region;

namespace Takeoff.Reports
{
    public partial class ReportDataGenerator
    {
        /// <summary>What a cut/fill computation is for: the area's own surfaces, or a strata surface against the fill surface.</summary>
        private enum CutFillOptions
        {
            None,
            StrataSurface,
        }

        /// <summary>The site improvement (misc area) a region's id names, and its name (as .Quantities names it).</summary>
        private static Brimeto.Vce.Data.Construction.Materials.MiscArea FindImprovement(Project project, uint id, out string name)
            => GetMiscArea(project, id, out name);

        /// <summary>The surface area cut for a site improvement (as .Quantities names it).</summary>
        private static SiteImprovementArea GetAreaCut(Dictionary<uint, SiteImprovementArea> layerId2Area, uint id)
            => GetSiteImprovementArea(layerId2Area, id);

        /// <summary>The surface area of a site improvement held to its plan area (as .Quantities names it).</summary>
        private static double LimitAreaCut(SiteImprovementArea info, double actualArea) => AdjustSurfaceArea(info, actualArea);

        /// <summary>
        /// The cut and fill between a cut surface (first) and a fill surface (second), inside the regions given (null: everywhere
        /// both are). The overlayer the caller computes on is handed back as the first overlayer when it has none yet.
        /// </summary>
        private DtmVolumes.Results[] PerformCutFillVolumeCalculations(PointCache pointCache, RegionBuilder regions, uint cutSurface, uint fillSurface,
            double tolerance, CutFillOptions options, bool keep, IComputeVolume overlayer, ref IComputeVolume firstOverlayer)
        {
            if (firstOverlayer == null)
                firstOverlayer = overlayer;
            return new[] { Compute(Surface(cutSurface), Surface(fillSurface), regions, 0.0, null) };
        }

        /// <summary>Lets go of the first overlayer of a strata computation (a temporary surface of the report goes unless kept).</summary>
        private void RemoveTemporaryPolylines(ref IComputeVolume firstOverlayer, bool keep)
        {
            if (firstOverlayer is Brimeto.Vce.Interfaces.SnapIn.ISnapIn snapIn && temporaryVolumeSerials.Contains(snapIn.SerialNumber))
                DisposeLayer(ref firstOverlayer, keep);
            firstOverlayer = null;
        }
    }
}
