// Stand-in for Brimeto.Vce.Data.Construction.SurfaceVolumeGrid of the host application's SDK: a grid of square cells over two surfaces
// holding, for each cell centre, the height of the final surface over the initial one, and the cut and fill volumes they give.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Scanning;

namespace Brimeto.Vce.Data.Construction
{
    [System.Runtime.InteropServices.Guid("8E6C1F2A-4B3D-4E7F-9A1C-2D5B7E9F0A63")]
    public class SurfaceVolumeGrid : EntityBase, IComputeVolume
    {
        public SurfaceVolumeGrid(uint serialNumber) : base(serialNumber) { }

        /// <summary>The lower left corner of the grid, its rotation (not used by the stand-in) and the side of a cell.</summary>
        public Point3D Position { get; set; }
        public double Rotation { get; set; }
        public double Resolution { get; set; } = Brimeto.Vce.Geometry.Constants.DefaultGridSpacing;
        public bool DrapeSurface { get; set; }
        public GridVolumeColorMap ColorMap { get; set; }
        public GridVolumeRenderingType RenderingType { get; set; }
        public SurfaceRebuildMethod RebuildMethod { get; set; }
        public uint InitialSurfaceSerialNumber { get; set; }
        public uint FinalSurfaceSerialNumber { get; set; }

        /// <summary>Row by row from the bottom, left to right: final minus initial height at each cell centre (NaN where a surface
        /// is missing), and the initial height there.</summary>
        public VolumeComputation.GridValueTable GridValues { get; private set; }
        public double[] BaseElevation { get; private set; } = new double[0];
        public Point3D GridOrigin => Position;

        /// <summary>Cut (final below initial) and fill volumes and plan areas, the net volume (fill - cut) and the range of the heights.</summary>
        public double VolumesCut { get; private set; }
        public double VolumesFill { get; private set; }
        public double Volume { get; private set; }
        public double AreaCut { get; private set; }
        public double AreaFill { get; private set; }
        public double AreaZero { get; private set; }
        public double MaxElevation { get; private set; } = double.NaN;
        public double MinElevation { get; private set; } = double.NaN;

        /// <summary>The bands (ascending) and colours the cells are coloured by; none until set.</summary>
        public double[] ElevationDisplayBands { get; set; }
        public Color[] ElevationDisplayColors { get; set; }

        /// <summary>Six bands evenly from the lowest to the highest height, blue to red.</summary>
        public void GetDefaultElevationColors(ref bool defaultColors, ref double[] bands, ref Color[] colors)
        {
            double low = double.IsNaN(MinElevation) ? 0.0 : MinElevation, high = double.IsNaN(MaxElevation) ? 0.0 : MaxElevation;
            Color[] palette = { Color.Blue, Color.Cyan, Color.Green, Color.Yellow, Color.Orange, Color.Red };
            bands = Enumerable.Range(0, palette.Length).Select(i => low + (high - low) * i / (palette.Length - 1)).ToArray();
            colors = palette;
            defaultColors = true;
        }

        /// <summary>An update computes the grid anew from the two surfaces.</summary>
        public override void Message(NotificationMessage msg, object obj)
        {
            if (msg == NotificationMessage.Update) Compute();
        }

        private void Compute()
        {
            GridValues = null;
            var initial = CurrentProject?.Concordance?.Lookup(InitialSurfaceSerialNumber) as Model3D;
            var final = CurrentProject?.Concordance?.Lookup(FinalSurfaceSerialNumber) as Model3D;
            if (initial == null || final == null || Resolution <= 0 || initial.Vertices.Count == 0 || final.Vertices.Count == 0) return;
            initial.GetLimits(out Point3D minA, out Point3D maxA);
            final.GetLimits(out Point3D minB, out Point3D maxB);
            double maxX = Math.Min(maxA.X, maxB.X), maxY = Math.Min(maxA.Y, maxB.Y);
            int columns = Math.Max(1, (int)Math.Ceiling((maxX - Position.X) / Resolution - 1e-9));
            int rows = Math.Max(1, (int)Math.Ceiling((maxY - Position.Y) / Resolution - 1e-9));
            var table = new VolumeComputation.GridValueTable(columns, rows);
            var baseElevation = new List<double>();
            double cell = Resolution * Resolution;
            VolumesCut = VolumesFill = AreaCut = AreaFill = AreaZero = 0.0;
            MaxElevation = MinElevation = double.NaN;
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                {
                    var centre = new Point3D(Position.X + (c + 0.5) * Resolution, Position.Y + (r + 0.5) * Resolution, 0);
                    if (initial.PickSurface(centre, out Point3D a) && final.PickSurface(centre, out Point3D b))
                    {
                        double d = b.Z - a.Z;
                        table.Values.Add(d);
                        baseElevation.Add(a.Z);
                        if (d > 0) { VolumesFill += d * cell; AreaFill += cell; }
                        else if (d < 0) { VolumesCut -= d * cell; AreaCut += cell; }
                        else AreaZero += cell;
                        MaxElevation = double.IsNaN(MaxElevation) ? d : Math.Max(MaxElevation, d);
                        MinElevation = double.IsNaN(MinElevation) ? d : Math.Min(MinElevation, d);
                    }
                    else
                    {
                        table.Values.Add(double.NaN);
                        baseElevation.Add(double.NaN);
                    }
                }
            Volume = VolumesFill - VolumesCut;
            GridValues = table;
            BaseElevation = baseElevation.ToArray();
        }

        /// <summary>The volumes between the initial and the final surface as the settings ask (the surfaces' prisms, see
        /// Model3D.ComputeVolumes), the cut/fill map (if given) rebuilt; the grid keeps the totals.</summary>
        public DtmVolumes.Results ComputeVolumes(DtmVolumes.Settings settings, IModel3D initial, IModel3D final, Model3D map)
        {
            DtmVolumes.Results results = null;
            Model3D.ComputeVolumes(settings, initial as Model3D, final as Model3D, map, ref results);
            VolumesFill = results.FillVolume;
            VolumesCut = results.CutVolume;
            Volume = VolumesFill - VolumesCut;
            AreaFill = results.areaFill;
            AreaCut = results.areaCut;
            AreaZero = results.areaZero;
            return results;
        }

        /// <summary>The grid's classification.</summary>
        public SurfaceClassification Classification { get; set; }

        /// <summary>The grid in the container of the given name; null when there is none.</summary>
        public static SurfaceVolumeGrid FindName(IEnumerable<ISnapIn> container, string name)
            => container?.OfType<SurfaceVolumeGrid>().FirstOrDefault(g => g.Name == name);

        /// <summary>The name itself when no other grid of the view has it, else the name followed by the first free number.</summary>
        public static string GetUniqueName(string name, SurfaceVolumeGrid grid, IEnumerable<ISnapIn> view)
        {
            var taken = new HashSet<string>(view?.OfType<SurfaceVolumeGrid>().Where(g => !ReferenceEquals(g, grid) && g.Name != null).Select(g => g.Name)
                ?? Enumerable.Empty<string>());
            if (!taken.Contains(name))
                return name;
            int n = 2;
            while (taken.Contains(name + " " + n))
                n++;
            return name + " " + n;
        }

        /// <summary>The cut (negative cells, the final surface raised by the adjustment) and fill of the grid's cells whose centres lie
        /// inside the regions (null: all of them).</summary>
        private DtmVolumes.Results CellVolumes(Brimeto.Vce.Geometry.Region.RegionBuilder regions, double adjustment)
        {
            var results = new DtmVolumes.Results { CutVolume = 0.0, FillVolume = 0.0 };
            if (GridValues == null) return results;
            double cell = Resolution * Resolution, cut = 0.0, fill = 0.0;
            int columns = Math.Max(1, GridValues.Width);
            for (int i = 0; i < GridValues.Values.Count; i++)
            {
                double d = GridValues.Values[i];
                if (double.IsNaN(d)) continue;
                var centre = new Point3D(Position.X + (i % columns + 0.5) * Resolution, Position.Y + (i / columns + 0.5) * Resolution, 0);
                if (regions != null && !Model3D.InsideRegions(regions.Regions(), centre.X, centre.Y)) continue;
                d += adjustment;
                if (d > 0) { fill += d * cell; results.areaFill += cell; }
                else if (d < 0) { cut -= d * cell; results.areaCut += cell; }
                else results.areaZero += cell;
            }
            results.CutVolume = cut;
            results.FillVolume = fill;
            return results;
        }

        /// <summary>The grid over the two surfaces' overlap (from its lower left corner), computed anew.</summary>
        DtmVolumes.Results IComputeVolume.ComputeVolumes(DtmVolumes.Settings settings, IModel3D first, IModel3D second, Brimeto.Vce.Core.Components.UserSelection selection)
        {
            var initial = first as Model3D;
            var final = second as Model3D;
            if (initial == null || final == null || initial.Vertices.Count == 0 || final.Vertices.Count == 0) return new DtmVolumes.Results();
            InitialSurfaceSerialNumber = initial.SerialNumber;
            FinalSurfaceSerialNumber = final.SerialNumber;
            initial.GetLimits(out Point3D minA, out Point3D maxA);
            final.GetLimits(out Point3D minB, out Point3D maxB);
            Position = new Point3D(Math.Max(minA.X, minB.X), Math.Max(minA.Y, minB.Y), 0);
            Compute();
            var regions = selection == null ? null : new Brimeto.Vce.Geometry.Region.RegionBuilder();
            if (regions != null)
            {
                foreach (var member in selection)
                    if ((member as IPolyseg)?.ComputePolySeg() is Brimeto.Vce.Geometry.PolySeg.PolySeg outline && outline.IsClosed) regions.Add(outline);
                regions.Build();
            }
            return CellVolumes(regions, settings?.verticalAdjustment ?? 0.0);
        }

        DtmVolumes.Results IComputeVolume.ComputeVolumesFromIsopach(DtmVolumes.Settings settings, Model3D baseSurface, IComputeVolume isopach, Brimeto.Vce.Core.Components.UserSelection selection)
        {
            var regions = new Brimeto.Vce.Geometry.Region.RegionBuilder();
            foreach (var member in (IEnumerable<ISnapIn>)selection ?? Enumerable.Empty<ISnapIn>())
                if ((member as IPolyseg)?.ComputePolySeg() is Brimeto.Vce.Geometry.PolySeg.PolySeg outline && outline.IsClosed) regions.Add(outline);
            regions.Build();
            return ((IComputeVolume)this).ComputeVolumesFromIsopachRegion(settings, baseSurface, isopach, selection == null ? null : regions);
        }

        /// <summary>The cells of a grid isopach (null: this grid) inside the regions; a surface isopach computes its own.</summary>
        DtmVolumes.Results IComputeVolume.ComputeVolumesFromIsopachRegion(DtmVolumes.Settings settings, Model3D baseSurface, IComputeVolume isopach,
            Brimeto.Vce.Geometry.Region.RegionBuilder regions)
        {
            if (isopach != null && !(isopach is SurfaceVolumeGrid))
                return isopach.ComputeVolumesFromIsopachRegion(settings, baseSurface, isopach, regions);
            return ((SurfaceVolumeGrid)isopach ?? this).CellVolumes(regions, settings?.verticalAdjustment ?? 0.0);
        }

        DtmVolumes.Results IComputeVolume.ComputeVolumesFromIsopachRegion(DtmVolumes.Settings settings, IModel3D model, Brimeto.Vce.Geometry.Region.RegionBuilder regions,
            int regionIndex, short[] triangleFlags, ref Model3D.SurfaceStats stats, ref double appliedAdjustment)
        {
            appliedAdjustment = settings?.verticalAdjustment ?? 0.0;
            var results = CellVolumes(regions, appliedAdjustment);
            stats.AreaPlan = results.areaCut + results.areaFill + results.areaZero;
            stats.AvgCutDepth = results.areaCut > 0 ? results.CutVolume / results.areaCut : 0.0;
            stats.AvgFillDepth = results.areaFill > 0 ? results.FillVolume / results.areaFill : 0.0;
            return results;
        }
    }
}
