// 089's own ReportDataGenerator: the names several of its files give its fields (their scrambled forms), joined to the fields the
// readable file declares, and the fields no file declares, written from their callers.
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;

namespace Takeoff.Reports
{
    public partial class ReportDataGenerator
    {
        /// <summary>The project, its world view, the data set being filled, the flags of the computed regions and the serial
        /// numbers of the temporary volumes, under the names the other files give them.</summary>
        private Project sf => project;
        private WorldView sg => worldView;
        private IQuantitiesDataSet sj { get => quantitiesDataSet; set => quantitiesDataSet = value; }
        private List<TakeoffSettings.TakeoffFlags> sl => computedRegionFlags;
        private List<uint> so => temporaryVolumeSerials;

        /// <summary>The next area quantity's number.</summary>
        private int sn;

        /// <summary>Whether a region lacked its basic surfaces (a warning is written).</summary>
        private bool sm;

        /// <summary>Whether the density factors in use are percents.</summary>
        private bool sh;

        /// <summary>The areas of the surfaces, computed once per report.</summary>
        private SurfaceAreaCache sp;

        /// <summary>The site improvement regions, built once per report.</summary>
        private List<dx> sq;

        /// <summary>The volume surfaces of the topsoil removal and replacement (the isopach versions of the generator keep them).</summary>
        private IComputeVolume su;
        private IComputeVolume sv;

        /// <summary>The text of the remaining (unassigned) area.</summary>
        private static string sw;
    }
}
