// Stand-in for the CAD library's Teigha.DatabaseServices.Polyline: lightweight 2D polyline with bulges.
using System;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class Polyline : Curve
    {
        private List<Vertex> _v = new List<Vertex>();

        [System.Serializable]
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
        public void SetBulgeAt(int index, double bulge) { var v = _v[index]; v.Bulge = bulge; _v[index] = v; }
        public double GetStartWidthAt(int index) => _v[index].StartWidth;
        public double GetEndWidthAt(int index) => _v[index].EndWidth;

        /// <summary>
        /// The setters ignore the value here; the library moves the first or last vertex.
        /// </summary>
        public override Point3d StartPoint { get => _v.Count == 0 ? Point3d.Origin : GetPoint3dAt(0); set { } }
        public override Point3d EndPoint { get => _v.Count == 0 ? Point3d.Origin : GetPoint3dAt(Closed ? 0 : _v.Count - 1); set { } }

        /// <summary>Parameter i + f is the point the fraction f along the chord of segment i.</summary>
        public override double EndParam => SegmentCount;

        /// <summary>
        /// The library follows the arc on bulged segments; this stub always uses the chord.
        /// </summary>
        public override Point3d GetPointAtParameter(double value)
        {
            if (_v.Count == 0 || value < -1e-9 || value > SegmentCount + 1e-9) throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.InvalidInput, "parameter out of range");
            var i = Math.Min((int)Math.Floor(value), Math.Max(0, SegmentCount - 1));
            if (SegmentCount == 0) return GetPoint3dAt(0);
            var a = GetPoint3dAt(i); var b = GetPoint3dAt((i + 1) % _v.Count);
            return a + (b - a) * (value - i);
        }

        public override double GetParameterAtPoint(Point3d point)
        {
            for (int i = 0; i < SegmentCount; i++)
            {
                var a = GetPoint3dAt(i); var b = GetPoint3dAt((i + 1) % _v.Count);
                var d = b - a;
                var len2 = d.DotProduct(d);
                var t = len2 == 0 ? 0 : (point - a).DotProduct(d) / len2;
                if (t < -1e-9 || t > 1 + 1e-9) continue;
                if ((a + d * t).DistanceTo(point) <= 1e-6 * Math.Max(1, Math.Sqrt(len2))) return i + Math.Max(0, Math.Min(1, t));
            }
            throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.InvalidInput, "the point is not on the polyline");
        }

        /// <summary>Takes the vertices and properties of a Polyline2d; with transferId it takes the other's place in its block, and the other is erased.</summary>
        public void ConvertFrom(Entity entity, bool transferId)
        {
            var source = entity as Polyline2d ?? throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotApplicable, entity?.GetType().Name);
            _v.Clear();
            foreach (var v in source.Vertices) _v.Add(new Vertex { P = new Point2d(v.Position.X, v.Position.Y), Bulge = v.Bulge });
            Closed = source.Closed;
            Elevation = source.Elevation;
            SetPropertiesFrom(source);
            if (transferId && source.Database != null && source.OwnerId.Target is BlockTableRecord owner)
            {
                owner.AppendEntity(this);
                source.Erase();
            }
        }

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

        /// <summary>
        /// Only the vertices count here; the library also covers arcs that bulge past them.
        /// </summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                var e = new Extents3d();
                for (int i = 0; i < _v.Count; i++) e.AddPoint(GetPoint3dAt(i));
                return e;
            }
        }

        protected override void TransformGeometry(Matrix3d m)
        {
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
