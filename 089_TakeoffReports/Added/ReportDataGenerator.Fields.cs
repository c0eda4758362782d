// ReportDataGenerator: fields its files use.
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;

namespace Takeoff.Reports
{
    public partial class ReportDataGenerator
    {
        /// <summary>The next area quantity's number.</summary>
        private int areaQuantityNumber;

        /// <summary>Whether a region lacked its basic surfaces (a warning is written).</summary>
        private bool hadMissingSurfaceWarning;

        /// <summary>Whether the density factors in use are percents.</summary>
        private bool densityFactorsArePercent;

        /// <summary>The areas of the surfaces, computed once per report.</summary>
        private SurfaceAreaCache surfaceAreaCache;

        /// <summary>The site improvement regions, built once per report.</summary>
        private List<SiteRegion> siteImprovementRegions;

        /// <summary>The volume surfaces of the topsoil removal and replacement (the isopach versions of the generator keep them).</summary>
        private IComputeVolume topsoilRemovalVolume;
        private IComputeVolume topsoilReplacementVolume;

        /// <summary>The text of the remaining (unassigned) area.</summary>
        private static string remainingAreaAoiString;
    }
}
