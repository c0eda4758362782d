// ReportDataGenerator: the members src/ReportDataGenerator.TopsoilReport.cs calls (the over-excavation quantities of a
// site improvement: the volume between two surfaces inside a selection, the
// quantities found per material, the temporary surfaces' disposal), and its names for members the other files hold (the
// over-excavation row, the topsoil section's lines, the disposal of an intermediate surface), handing on to them.
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry.PolySeg;

namespace Takeoff.Reports
{
    public partial class ReportDataGenerator
    {
        /// <summary>The part of a surface a volume is taken for (the whole surface, its first level).</summary>
        private enum SurfaceLocalPartLevel
        {
            Level1,
        }

        /// <summary>The over-excavation of a site improvement in one material: its name, area of interest, material, cut plan area,
        /// cut volume and depth.</summary>
        private class ReportingOverExcavationInfo
        {
            public ReportingOverExcavationInfo(string name, string aoi, string material, double cutArea, double cutVolume, double cutDepth)
            {
                Name = name;
                AOI = aoi;
                Material = material;
                CutArea = cutArea;
                CutVolume = cutVolume;
                CutDepth = cutDepth;
            }

            public string Name { get; }
            public string AOI { get; }
            public string Material { get; }
            public double CutArea { get; }
            public double CutVolume { get; }
            public double CutDepth { get; }
        }

        /// <summary>
        /// The cut (the second surface below the first) and fill between two surfaces inside the selection's regions (everywhere
        /// both are when the selection has none).
        /// </summary>
        private DtmVolumes.Results CalcDtmVolumeAndPolySeg(UserSelection selection, PolySeg boundary, uint baseSurface, uint methodSurface,
            double verticalAdjustment, SurfaceLocalPartLevel level, bool makeUniqueName, IComputeVolume isopach, ref IComputeVolume volumeSurface)
            => Compute(Surface(baseSurface), Surface(methodSurface), AoiRegions(selection), verticalAdjustment, null);

        /// <summary>An intermediate surface of the report goes unless kept (as the flow names it DisposeLayer).</summary>
        private void DisposeComputeInterface(ref IComputeVolume computeVolume, bool keep) => DisposeLayer(ref computeVolume, keep);

        /// <summary>A temporary surface goes from the world view unless kept.</summary>
        private void DisposeOfModel(Model3D model, bool keep)
        {
            IComputeVolume layer = model;
            DisposeLayer(ref layer, keep);
        }

        /// <summary>The over-excavation row (as .MaterialAndStatisticsRows names it).</summary>
        private void AddReportInfo(double depth, double volume, double area, string name, string aoi, string material)
            => AddOverxcavationRow(depth, volume, area, name, aoi, material);

        /// <summary>A line of the topsoil section (a topsoil note row, as .VolumeAndTopsoilRows names it).</summary>
        private void AddReportData(string line) => AddTopsoilNoteRow(line);
    }
}
