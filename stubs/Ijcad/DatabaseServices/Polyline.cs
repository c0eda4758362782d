// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.Polyline: lightweight 2D polyline with bulges.
using System;
using System.Collections.Generic;
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    public class Polyline : Curve
    {
        private List<Vertex> _v = new List<Vertex>();

        private struct Vertex
        {
            public Point2d P; public double Bulge; public double StartWidth; public double EndWidth;
        }

        public Polyline() { }
        public Polyline(int vertices) { _v.Capacity = vertices; }

        public int NumberOfVertices => _v.Count;
        public double Elevation { get; set; }
        public double ConstantWidth { get; set; }
        public override bool Closed { get; set; }

        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth)
            => _v.Insert(index, new Vertex { P = pt, Bulge = bulge, StartWidth = startWidth, EndWidth = endWidth });

        public void RemoveVertexAt(int index) => _v.RemoveAt(index);
        public Point2d GetPoint2dAt(int index) => _v[index].P;
        public Point3d GetPoint3dAt(int index) => new Point3d(_v[index].P.X, _v[index].P.Y, Elevation);
        public void SetPointAt(int index, Point2d pt) { var v = _v[index]; v.P = pt; _v[index] = v; }
        public double GetBulgeAt(int index) => _v[index].Bulge;

        /// <summary>The straight piece from vertex index to the next (the closing piece for the last vertex of a closed outline).</summary>
        public LineSegment3d GetLineSegmentAt(int index)
            => new LineSegment3d(GetPoint3dAt(index), GetPoint3dAt((index + 1) % _v.Count));

        /// <summary>
        /// The outline moved sideways by the distance (positive to the right of its direction),
        /// each corner where the moved pieces meet. Bulges are treated as straight pieces.
        /// </summary>
        public DBObjectCollection GetOffsetCurves(double offsetDist)
        {
            int n = _v.Count;
            var lines = new List<Point2d[]>();
            int count = Closed ? n : n - 1;
            for (int i = 0; i < count; i++)
            {
                var a = _v[i].P; var b = _v[(i + 1) % n].P;
                var d = b - a; var len = d.Length; if (len == 0) continue;
                var off = new Vector2d(d.Y / len * offsetDist, -d.X / len * offsetDist);
                lines.Add(new[] { a + off, b + off });
            }
            var result = new Polyline { Closed = Closed, Elevation = Elevation, Layer = Layer };
            for (int i = 0; i < lines.Count; i++)
            {
                Point2d p;
                if (!Closed && i == 0) p = lines[0][0];
                else p = Meet(lines[(i - 1 + lines.Count) % lines.Count], lines[i]);
                result.AddVertexAt(i, p, 0, 0, 0);
            }
            if (!Closed && lines.Count > 0) result.AddVertexAt(lines.Count, lines[lines.Count - 1][1], 0, 0, 0);
            var c = new DBObjectCollection();
            c.Add(result);
            return c;
        }

        private static Point2d Meet(Point2d[] l1, Point2d[] l2)
        {
            double d1x = l1[1].X - l1[0].X, d1y = l1[1].Y - l1[0].Y, d2x = l2[1].X - l2[0].X, d2y = l2[1].Y - l2[0].Y;
            double den = d1x * d2y - d1y * d2x;
            if (System.Math.Abs(den) < 1e-12) return l2[0];
            double t = ((l2[0].X - l1[0].X) * d2y - (l2[0].Y - l1[0].Y) * d2x) / den;
            return new Point2d(l1[0].X + t * d1x, l1[0].Y + t * d1y);
        }
        public void SetBulgeAt(int index, double bulge) { var v = _v[index]; v.Bulge = bulge; _v[index] = v; }
        public double GetStartWidthAt(int index) => _v[index].StartWidth;
        public double GetEndWidthAt(int index) => _v[index].EndWidth;

        public override Point3d StartPoint { get => _v.Count == 0 ? Point3d.Origin : GetPoint3dAt(0); set { } }
        public override Point3d EndPoint { get => _v.Count == 0 ? Point3d.Origin : GetPoint3dAt(Closed ? 0 : _v.Count - 1); set { } }

        private int SegmentCount => _v.Count < 2 ? 0 : (Closed ? _v.Count : _v.Count - 1);

        public double Length
        {
            get
            {
                double l = 0;
                for (int i = 0; i < SegmentCount; i++)
                {
                    var a = _v[i].P; var b = _v[(i + 1) % _v.Count].P; var bu = _v[i].Bulge;
                    var chord = a.DistanceTo(b);
                    if (bu == 0) { l += chord; continue; }
                    var theta = 4 * Math.Atan(Math.Abs(bu));
                    l += chord / 2 / Math.Sin(theta / 2) * theta;
                }
                return l;
            }
        }

        /// <summary>Enclosed area of a closed polyline (shoelace with arc segments).</summary>
        public override double Area
        {
            get
            {
                if (_v.Count < 2) return 0;
                double s = 0;
                int n = _v.Count;
                for (int i = 0; i < n; i++)
                {
                    var a = _v[i].P; var b = _v[(i + 1) % n].P;
                    s += a.X * b.Y - b.X * a.Y;
                    var bu = i == n - 1 && !Closed ? 0 : _v[i].Bulge;
                    if (bu != 0)
                    {
                        var c = a.DistanceTo(b);
                        var theta = 4 * Math.Atan(bu);
                        var r = c / 2 / Math.Sin(theta / 2);
                        s += r * r * (theta - Math.Sin(theta));
                    }
                }
                return Math.Abs(s / 2);
            }
        }

        /// <summary>Area with sign: positive when the vertices run counter-clockwise.</summary>
        internal double SignedArea
        {
            get
            {
                double s = 0;
                int n = _v.Count;
                for (int i = 0; i < n; i++)
                {
                    var a = _v[i].P; var b = _v[(i + 1) % n].P;
                    s += a.X * b.Y - b.X * a.Y;
                    var bu = _v[i].Bulge;
                    if (bu != 0 && (Closed || i < n - 1))
                    {
                        var c = a.DistanceTo(b);
                        var theta = 4 * Math.Atan(bu);
                        var r = c / 2 / Math.Sin(theta / 2);
                        s += r * r * (theta - Math.Sin(theta));
                    }
                }
                return s / 2;
            }
        }

        /// <summary>Whether p lies inside the closed outline (bulges are taken as chords).</summary>
        internal bool Encloses(Point3d p)
        {
            bool inside = false;
            int n = _v.Count;
            for (int i = 0, j = n - 1; i < n; j = i++)
            {
                var a = _v[i].P; var b = _v[j].P;
                if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (b.X - a.X) * (p.Y - a.Y) / (b.Y - a.Y) + a.X) inside = !inside;
            }
            return inside;
        }

        /// <summary>Runs the vertices the other way round.</summary>
        internal void Reverse()
        {
            var n = _v.Count;
            var r = new List<Vertex>();
            for (int i = n - 1; i >= 0; i--)
            {
                // The bulge of the segment ending at vertex i (from i-1) now starts at i, negated.
                var prev = Closed ? _v[(i - 1 + n) % n] : (i > 0 ? _v[i - 1] : default);
                var v = _v[i];
                v.Bulge = -prev.Bulge;
                r.Add(v);
            }
            if (!Closed && r.Count > 0) { var last = r[r.Count - 1]; last.Bulge = 0; r[r.Count - 1] = last; }
            _v = r;
        }

        public override Extents3d GeometricExtents
        {
            get
            {
                // Only the vertices are taken, so a bulged segment bowing past them is not
                // covered, unlike the real class.
                var e = new Extents3d();
                for (int i = 0; i < _v.Count; i++) e.AddPoint(GetPoint3dAt(i));
                return e;
            }
        }

        protected override void TransformGeometry(Matrix3d m)
        {
            // Elevation and normal stay as they were here, unlike the real class, so a move along
            // Z is lost.
            var flip = m.Determinant < 0;
            for (int i = 0; i < _v.Count; i++)
            {
                var p = GetPoint3dAt(i).TransformBy(m);
                var v = _v[i];
                v.P = new Point2d(p.X, p.Y);
                if (flip) v.Bulge = -v.Bulge;
                _v[i] = v;
            }
        }

        protected override void CloneFieldsFrom(DBObject source) => _v = new List<Vertex>(((Polyline)source)._v);

        protected override void ExplodeInto(DBObjectCollection set)
        {
            for (int i = 0; i < SegmentCount; i++)
            {
                var a = GetPoint3dAt(i); var b = GetPoint3dAt((i + 1) % _v.Count); var bu = _v[i].Bulge;
                Entity seg;
                if (bu == 0) seg = new Line(a, b);
                else
                {
                    var theta = 4 * Math.Atan(bu);
                    var c = a.DistanceTo(b);
                    var r = c / 2 / Math.Sin(Math.Abs(theta) / 2);
                    var mid = a + (b - a) * 0.5;
                    var toCenter = (b - a).GetNormal().RotateBy(Math.Sign(theta) * Math.PI / 2, Vector3d.ZAxis) * (r * Math.Cos(theta / 2));
                    var center = mid + toCenter * Math.Sign(Math.Abs(theta) <= Math.PI ? 1 : -1);
                    var sa = Math.Atan2(a.Y - center.Y, a.X - center.X);
                    var ea = Math.Atan2(b.Y - center.Y, b.X - center.X);
                    seg = theta > 0 ? new Arc(center, r, sa, ea) : new Arc(center, r, ea, sa);
                }
                CopyPropertiesTo(seg);
                set.Add(seg);
            }
        }
    }
}
