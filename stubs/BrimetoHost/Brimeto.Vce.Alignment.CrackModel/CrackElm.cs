// Stand-in for Brimeto.Vce.Alignment.CrackModel.CrackElm of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment.CrackModel
{
    /// <summary>A crack measured on an image: its points and widths.</summary>
    [System.Runtime.InteropServices.Guid("5B1C7C52-3F0E-4C0B-9C6C-2E7E3A1C1001")]
    public class CrackElm : EntityBase, Brimeto.Vce.Interfaces.Export.I3rdPartyExportSupport, Brimeto.Vce.Interfaces.SnapIn.IRepresentGraphically
    {
        public CrackElm(uint serialNumber) : base(serialNumber) { }

        /// <summary>A point of the crack with the width measured there and the width a user typed in (NaN when none), in millimetres.</summary>
        public class CrackPoint
        {
            public Brimeto.Vce.Geometry.Point3D Point { get; set; }
            public double Width { get; set; } = double.NaN;
            public double InputWidth { get; set; } = double.NaN;

            /// <summary>The width that shows this point: the crack's representative width when it has one, else the typed width, else the measured one.</summary>
            public double CrackPointWidth(double representativeWidth)
                => !double.IsNaN(representativeWidth) ? representativeWidth : !double.IsNaN(InputWidth) ? InputWidth : Width;

            /// <summary>Whether a user placed the point (false for points the crack measurement found).</summary>
            public bool CreatedByUser { get; set; }

            public CrackPoint() { }

            /// <param name="point">Where the point is.</param>
            /// <param name="width">The width measured there (NaN for none).</param>
            /// <param name="inputWidth">The width a user typed in (NaN for none).</param>
            public CrackPoint(Brimeto.Vce.Geometry.Point3D point, double width, double inputWidth)
            {
                Point = point;
                Width = width;
                InputWidth = inputWidth;
            }
        }

        public List<CrackPoint> CrackPoints { get; set; } = new List<CrackPoint>();

        public string CrackName { get; set; }

        public int ImageNumber { get; set; }
        public uint DepthPlaneSerialNumber { get; set; }
        public uint ImagestationSerialNumber { get; set; }
        public uint ImageSerialNumber { get; set; }

        /// <summary>The detection sensitivity the crack was found with ('?' when unknown).</summary>
        public char Sensitivity { get; set; }

        /// <summary>The serial number of the crack's layer.</summary>
        public uint Layer { get; set; }

        /// <summary>One width chosen for the whole crack; NaN when each point shows its own.</summary>
        public double RepresentativeWidth { get; set; } = double.NaN;

        public Brimeto.Vce.Core.Components.Project MyProject() => GetProject() as Brimeto.Vce.Core.Components.Project;

        /// <summary>The length along the points in plan (heights left out).</summary>
        public double Length
        {
            get
            {
                double length = 0;
                for (int i = 1; i < CrackPoints.Count; i++)
                    length += PlanDistance(CrackPoints[i - 1].Point, CrackPoints[i].Point);
                return length;
            }
        }

        /// <summary>The widths weighted by the length of the segment each point starts; a typed width stands before the measured one.</summary>
        public double AverageWidth
        {
            get
            {
                double length = 0, sum = 0;
                for (int i = 1; i < CrackPoints.Count; i++)
                {
                    double segment = PlanDistance(CrackPoints[i - 1].Point, CrackPoints[i].Point);
                    length += segment;
                    sum += CrackPoints[i - 1].CrackPointWidth(double.NaN) * segment;
                }
                return length > 0 ? sum / length : (CrackPoints.Count == 1 ? CrackPoints[0].CrackPointWidth(double.NaN) : double.NaN);
            }
        }

        /// <summary>The point halfway along the crack.</summary>
        public Brimeto.Vce.Geometry.Point3D MidPoint
        {
            get
            {
                if (CrackPoints.Count == 0)
                    return Brimeto.Vce.Geometry.Point3D.Undefined;
                double half = Length / 2, walked = 0;
                for (int i = 1; i < CrackPoints.Count; i++)
                {
                    var a = CrackPoints[i - 1].Point;
                    var b = CrackPoints[i].Point;
                    double segment = PlanDistance(a, b);
                    if (segment > 0 && walked + segment >= half)
                    {
                        double t = (half - walked) / segment;
                        return new Brimeto.Vce.Geometry.Point3D(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t, a.Z + (b.Z - a.Z) * t);
                    }
                    walked += segment;
                }
                return CrackPoints[0].Point;
            }
        }

        private static double PlanDistance(Brimeto.Vce.Geometry.Point3D a, Brimeto.Vce.Geometry.Point3D b)
            => Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));

        /// <summary>The widest of the points' widths (a typed width stands before the measured one); NaN without points.</summary>
        public double MaximumWidth => CrackPoints.Count == 0 ? double.NaN : CrackPoints.Max(p => p.CrackPointWidth(double.NaN));

        /// <summary>The narrowest of the points' widths (a typed width stands before the measured one); NaN without points.</summary>
        public double MinimumWidth => CrackPoints.Count == 0 ? double.NaN : CrackPoints.Min(p => p.CrackPointWidth(double.NaN));

        /// <summary>Whether a user placed any of the crack's points (rather than the crack measurement).</summary>
        public bool ContainsCrackPointCreatedByUser() => CrackPoints.Any(p => p.CreatedByUser);

        /// <summary>How many times the crack was marked to be drawn again.</summary>
        public int GraphicsDirtyCount { get; private set; }

        /// <summary>Has the views draw the crack again (with the current display settings).</summary>
        public void MarkGraphicsDirty() => GraphicsDirtyCount++;
    
        /// <summary>Set while a command edits cracks in several steps (the host then puts off redrawing them).</summary>
        public static bool bBusy { get; set; }

        /// <summary>How many of the crack's lines (segments) at the point of that index are shown: a segment is shown where
        /// the width band of its first point is visible in the project's crack display settings.</summary>
        public int GetNumberOfVisibleLines(int index)
        {
            var settings = CracksDisplaySettings.ProvideCollection(MyProject());
            int count = 0;
            if (index > 0 && index < CrackPoints.Count && settings.FindColorSetting(CrackPoints[index - 1].CrackPointWidth(RepresentativeWidth)).Visible)
                count++;
            if (index >= 0 && index < CrackPoints.Count - 1 && settings.FindColorSetting(CrackPoints[index].CrackPointWidth(RepresentativeWidth)).Visible)
                count++;
            return count;
        }

        /// <summary>The index of the segment (from point i to point i + 1) nearest the point in plan; -1 for fewer than two points.</summary>
        public int FindNearestSegmentIndex(Brimeto.Vce.Geometry.Point3D point)
        {
            int nearest = -1;
            double best = double.MaxValue;
            for (int i = 0; i + 1 < CrackPoints.Count; i++)
            {
                var a = CrackPoints[i].Point;
                var b = CrackPoints[i + 1].Point;
                double dx = b.X - a.X, dy = b.Y - a.Y, length2 = dx * dx + dy * dy;
                double t = length2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((point.X - a.X) * dx + (point.Y - a.Y) * dy) / length2));
                double ex = a.X + t * dx - point.X, ey = a.Y + t * dy - point.Y;
                double distance = ex * ex + ey * ey;
                if (distance < best)
                {
                    best = distance;
                    nearest = i;
                }
            }
            return nearest;
        }

        /// <summary>The width that stands for the whole crack in that mode (NaN in Measured mode: each point shows its own).</summary>
        public double GetRepresentativeWidth(CrackWidthMode mode)
        {
            switch (mode)
            {
                case CrackWidthMode.Minimum: return MinimumWidth;
                case CrackWidthMode.Maximum: return MaximumWidth;
                case CrackWidthMode.Average: return AverageWidth;
                default: return RepresentativeWidth;
            }
        }

        /// <summary>The colour of the display band of the crack's representative width (its average width where it has none).</summary>
        public System.Drawing.Color RepresentativeColor
            => CracksDisplaySettings.ProvideCollection(MyProject()).FindColorSetting(double.IsNaN(RepresentativeWidth) ? AverageWidth : RepresentativeWidth).Color;

        // The crack as the views draw it: the line through its points, on its layer.
        public bool CanTransform => true;
        public bool AllowPicking(Brimeto.Vce.Interfaces.SnapIn.IRenderingFilter filter) => filter == null || filter.GetLayerOverride(Layer).Snappable;
        public bool IsVisible(Brimeto.Vce.Interfaces.SnapIn.IRenderingFilter filter) => filter == null || filter.GetLayerOverride(Layer).Visible;

        public Brimeto.Vce.Interfaces.SnapIn.ResultsOfTransform Transform(Brimeto.Vce.Interfaces.SnapIn.TransformData transform)
        {
            foreach (var point in CrackPoints)
                point.Point = transform.Apply(point.Point);
            return Brimeto.Vce.Interfaces.SnapIn.ResultsOfTransform.Done;
        }

        public Brimeto.Vce.Geometry.Point3D[] GetSnapPoints(Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition csd, Brimeto.Vce.Interfaces.SnapIn.SnapMode mode, Brimeto.Vce.Geometry.Point3D pickPoint, Brimeto.Vce.Geometry.Point3D lastPoint)
            => CrackPoints.Select(p => p.Point).ToArray();

        public Brimeto.Vce.Geometry.PolySeg.PolySeg[] GetIntersectionPolysegs()
            => new[] { new Brimeto.Vce.Geometry.PolySeg.PolySeg(CrackPoints.Select(p => p.Point)) };

        public void Refresh(Brimeto.Vce.Graphics.IBagControl bag, Brimeto.Vce.Interfaces.SnapIn.IRenderingFilter filter, Brimeto.Vce.Graphics.IBlockRenderingContext context)
        {
            var points = CrackPoints.Select(p => p.Point).ToArray();
            bag.Begin();
            bag.Polyline(0, RepresentativeColor.ToArgb(), points, points.Length, 0);
            bag.End();
        }

        public void PopulateGraphicsCache(Brimeto.Vce.Interfaces.SnapIn.IGraphicsCacheFiller requestingCache) => requestingCache.AddToGraphicsCache(SerialNumber);
}
}
