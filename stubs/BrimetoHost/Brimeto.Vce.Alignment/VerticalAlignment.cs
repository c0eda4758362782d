// Stand-in for Brimeto.Vce.Alignment.VerticalAlignment of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment
{
    /// <summary>The vertical alignment (profile) of a road.</summary>
    public class VerticalAlignment : AlignmentBase, Brimeto.Vce.Interfaces.SnapIn.IViewMember
    {
        public VerticalAlignment(uint serialNumber) : base(serialNumber) { }

        /// <summary>The alignment's line (station in X, elevation in Y).</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg PolySeg { get; set; }

        /// <summary>A copy of the alignment's line (its vertical curves as parabola nodes); null when it has none.</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg() => PolySeg == null ? null : PolySeg.WithVerticalCurves(CurveLengths);

        /// <summary>The profile's first point: its station and elevation.</summary>
        public double BeginningStation { get; set; }
        public Brimeto.Vce.Alignment.Parameters.Elevation BeginningElevation { get; set; }

        /// <summary>The vertical curve lengths at the intersection points, by their station (none where the grades meet in a corner).</summary>
        public System.Collections.Generic.Dictionary<double, double> CurveLengths { get; } = new System.Collections.Generic.Dictionary<double, double>();

        private void AddPoint(double station, double elevation)
        {
            if (PolySeg == null)
            {
                PolySeg = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
                if (BeginningElevation != null)
                    PolySeg.Add(new Brimeto.Vce.Geometry.Point3D(BeginningStation, BeginningElevation.Value));
            }
            PolySeg.Add(new Brimeto.Vce.Geometry.Point3D(station, elevation));
        }

        /// <summary>Adds an intersection point of two grades.</summary>
        public void AppendVPI(Brimeto.Vce.Alignment.Parameters.HorizontalDistance station, Brimeto.Vce.Alignment.Parameters.Elevation elevation) => AddPoint(station.Value, elevation.Value);

        /// <summary>Adds an intersection point with a vertical curve of the given length through it.</summary>
        public void AppendPIVA(Brimeto.Vce.Alignment.Parameters.HorizontalDistance station, Brimeto.Vce.Alignment.Parameters.Elevation elevation, Brimeto.Vce.Alignment.Parameters.Distance curveLength)
        {
            AddPoint(station.Value, elevation.Value);
            CurveLengths[station.Value] = curveLength.Value;
        }

        /// <summary>The profile's elements from its points: the first and last are fixed points, the ones between intersection points (with a curve where one was given).</summary>
        public System.Collections.Generic.List<VerticalSegment> Segments
        {
            get
            {
                var segments = new System.Collections.Generic.List<VerticalSegment>();
                var points = PolySeg?.ToPoint3DArray() ?? new Brimeto.Vce.Geometry.Point3D[0];
                for (int i = 0; i < points.Length; i++)
                {
                    if (i == 0 || i == points.Length - 1)
                        segments.Add(new VerticalPoint(points[i].X, points[i].Y));
                    else if (CurveLengths.TryGetValue(points[i].X, out double length) && length > 0.0)
                        segments.Add(new SymmetricalVerticalCurve(points[i - 1], points[i], points[i + 1], length));
                    else
                        segments.Add(new VerticalPT(points[i]));
                }
                return segments;
            }
        }

        /// <summary>Adds an intersection point with a vertical curve of the given horizontal length through it.</summary>
        public void AppendPIVC(Brimeto.Vce.Alignment.Parameters.HorizontalDistance station, Brimeto.Vce.Alignment.Parameters.Elevation elevation, Brimeto.Vce.Alignment.Parameters.HorizontalDistance curveLength)
        {
            AddPoint(station.Value, elevation.Value);
            CurveLengths[station.Value] = curveLength.Value;
        }

        /// <summary>The last vertical point (PVI) of the alignment, null when it has none.</summary>
        public object Last => PolySeg == null || PolySeg.Count == 0 ? null : new VerticalPoint(PolySeg.LastNode.Point.X, PolySeg.LastNode.Point.Y);

        /// <summary>Appends a PVI with an asymmetric vertical curve (its lengths before and after the PVI).</summary>
        public void AppendPIVC(Brimeto.Vce.Alignment.Parameters.HorizontalDistance station, Brimeto.Vce.Alignment.Parameters.Elevation elevation, Brimeto.Vce.Alignment.Parameters.HorizontalDistance lengthIn, Brimeto.Vce.Alignment.Parameters.HorizontalDistance lengthOut)
            => AppendPIVC(station, elevation, new Brimeto.Vce.Alignment.Parameters.HorizontalDistance(lengthIn.Value + lengthOut.Value));

        /// <summary>The radii of the parabolic curves through intersection points, by station.</summary>
        public System.Collections.Generic.Dictionary<double, double> CurveRadii { get; } = new System.Collections.Generic.Dictionary<double, double>();

        /// <summary>Adds an intersection point with a parabolic vertical curve of the given radius through it.</summary>
        public void AppendPIVPT(Brimeto.Vce.Alignment.Parameters.HorizontalDistance station, Brimeto.Vce.Alignment.Parameters.Elevation elevation, Brimeto.Vce.Alignment.Parameters.Distance radius)
        {
            AddPoint(station.Value, elevation.Value);
            CurveRadii[station.Value] = radius.Value;
        }
    }
}
