// Stand-in for Brimeto.Vce.Alignment.HorizontalAlignment of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment
{
    /// <summary>A road's horizontal alignment: here only a named member.</summary>
    public class HorizontalAlignment : AlignmentBase, Brimeto.Vce.Interfaces.SnapIn.IViewMember
    {
        public HorizontalAlignment(uint serialNumber) : base(serialNumber) { }

        /// <summary>The alignment's line (plan coordinates).</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg PolySeg { get; set; }

        /// <summary>A copy of the alignment's line; null when it has none.</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg() => PolySeg?.Clone();

        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.White;

        /// <summary>Where the alignment starts, and its station there.</summary>
        public Brimeto.Vce.Geometry.Point3D ReferenceLocation { get; set; }
        public double ReferenceStation { get; set; }

        /// <summary>The direction (cartesian angle) the alignment ends in, after its last element.</summary>
        public double EndDirection { get; private set; }

        private Brimeto.Vce.Geometry.Point3D End()
        {
            if (PolySeg == null)
            {
                PolySeg = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
                PolySeg.Add(new Brimeto.Vce.Geometry.Point3D(ReferenceLocation.X, ReferenceLocation.Y, 0.0));
            }
            var points = PolySeg.ToPoint3DArray();
            return points[points.Length - 1];
        }

        private void AddEnd(double x, double y, double direction)
        {
            PolySeg.Add(new Brimeto.Vce.Geometry.Point3D(x, y, 0.0));
            EndDirection = direction;
        }

        /// <summary>Adds a straight of the given length in the bearing's direction at the end.</summary>
        public void AppendLine(Brimeto.Vce.Alignment.Parameters.Bearing bearing, Brimeto.Vce.Alignment.Parameters.Distance length)
        {
            var start = End();
            double angle = bearing.CartesianAngle;
            AddEnd(start.X + length.Value * Math.Cos(angle), start.Y + length.Value * Math.Sin(angle), angle);
        }

        /// <summary>Adds a circular arc that starts in the bearing's direction and turns through delta (counter-clockwise to the left).</summary>
        public void AppendArc(Brimeto.Vce.Alignment.Parameters.Bearing bearing, Brimeto.Vce.Alignment.Parameters.ArcRadius radius, Brimeto.Vce.Alignment.Parameters.ArcDelta delta, Brimeto.Vce.Alignment.Parameters.Direction direction)
        {
            var start = End();
            double turn = IsLeft(direction) ? delta.Value : -delta.Value;
            double chordAngle = bearing.CartesianAngle + turn / 2;
            double chord = 2 * radius.Value * Math.Sin(delta.Value / 2);
            AddEnd(start.X + chord * Math.Cos(chordAngle), start.Y + chord * Math.Sin(chordAngle), bearing.CartesianAngle + turn);
        }

        /// <summary>Adds a clothoid of the given length whose radius goes from the start radius to the end radius (its curvature changes linearly along it).</summary>
        public void AppendSpiral(Brimeto.Vce.Alignment.Parameters.Bearing bearing, Brimeto.Vce.Alignment.Parameters.Distance length, Brimeto.Vce.Alignment.Parameters.ArcRadius startRadius, Brimeto.Vce.Alignment.Parameters.ArcRadius endRadius, Brimeto.Vce.Alignment.Parameters.Direction direction)
        {
            var start = End();
            double sign = IsLeft(direction) ? 1.0 : -1.0;
            double k0 = Curvature(startRadius.Value), k1 = Curvature(endRadius.Value);
            double l = length.Value, x = start.X, y = start.Y, angle = bearing.CartesianAngle;
            const int steps = 200;
            double h = l / steps;
            for (int i = 0; i < steps; i++)
            {
                // Midpoint rule: the direction halfway along each step.
                double s = (i + 0.5) * h;
                double a = angle + sign * (k0 * s + (k1 - k0) * s * s / (2 * l));
                x += h * Math.Cos(a);
                y += h * Math.Sin(a);
            }
            AddEnd(x, y, angle + sign * (k0 + k1) * l / 2);
        }

        private static double Curvature(double radius) => double.IsInfinity(radius) || radius == 0.0 ? 0.0 : 1.0 / Math.Abs(radius);

        private static bool IsLeft(Brimeto.Vce.Alignment.Parameters.Direction direction) =>
            direction == Brimeto.Vce.Alignment.Parameters.Direction.CounterClockwise || direction == Brimeto.Vce.Alignment.Parameters.Direction.Left;

        /// <summary>The profile view this alignment belongs to (in the same container), or null.</summary>
        public ProfileView AssociatedView =>
            GetSite() is Brimeto.Vce.Core.Components.EntityContainerBase container
                ? System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<ProfileView>(container), v => v.HorizontalAlignment == this)
                : null;

        /// <summary>How the alignment's curves are defined, and the kind of its spirals.</summary>
        public Brimeto.Vce.Geometry.CurveDefinition CurveProperties { get; set; }
        public Brimeto.Vce.Geometry.SpiralSubType SpiralType { get; set; } = Brimeto.Vce.Geometry.SpiralSubType.CLOTHOID;

        /// <summary>The alignment's elements (each one segment of its line here).</summary>
        public System.Collections.Generic.List<Brimeto.Vce.Geometry.PolySeg.Segment.Segment> Segments =>
            PolySeg == null ? new System.Collections.Generic.List<Brimeto.Vce.Geometry.PolySeg.Segment.Segment>() : System.Linq.Enumerable.ToList(PolySeg.Segments);

        /// <summary>Drops every element: the alignment starts again from its reference location.</summary>
        public void RemoveAllSegments() => PolySeg = null;

        /// <summary>How the alignment's geometry is defined.</summary>
        public AlignmentGeometryType GeometryType { get; set; }

        /// <summary>The alignment's station equations.</summary>
        public IStationEquationTable StationTable { get; } = new StationEquationTable();

        /// <summary>Adds a circular arc of the given length and radius (its turn is the length over the radius).</summary>
        public void AppendArc(Brimeto.Vce.Alignment.Parameters.Bearing bearing, Brimeto.Vce.Alignment.Parameters.Distance length, Brimeto.Vce.Alignment.Parameters.ArcRadius radius, Brimeto.Vce.Alignment.Parameters.Direction direction)
            => AppendArc(bearing, radius, new Brimeto.Vce.Alignment.Parameters.ArcDelta(Math.Abs(length.Value / radius.Value)), direction);

        /// <summary>The curves where the cross-fall may change: each bend of the alignment's line (the stand-in's lines bend at their nodes, so each curve begins and ends there).</summary>
        public System.Collections.Generic.IEnumerable<SuperelevationCandidate> GetSuperelevationCandidates()
        {
            var nodes = PolySeg == null ? new System.Collections.Generic.List<Brimeto.Vce.Geometry.PolySeg.Node.Node>() : System.Linq.Enumerable.ToList(PolySeg.Nodes());
            for (int i = 1; i + 1 < nodes.Count; i++)
            {
                double a = Brimeto.Vce.Geometry.Line2D.Direction(nodes[i - 1].Point, nodes[i].Point), b = Brimeto.Vce.Geometry.Line2D.Direction(nodes[i].Point, nodes[i + 1].Point);
                if (Math.Abs(Math.IEEERemainder(b - a, 2 * Math.PI)) > 1e-9)
                    yield return new SuperelevationCandidate { BeginStationDistance = nodes[i].Station, EndStationDistance = nodes[i].Station };
            }
        }

        /// <summary>The serial number of the line style the alignment is drawn with.</summary>
        public uint LineStyle { get; set; }
    }
}
