// Stand-in for the CAD library's Teigha.DatabaseServices.Hatch: a fill bounded by loops of entities.
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class Hatch : Entity
    {
        private readonly List<ObjectId> _boundary = new List<ObjectId>();

        public string PatternName { get; private set; } = "SOLID";
        public HatchPatternType PatternType { get; private set; } = HatchPatternType.PreDefined;
        public double PatternScale { get; set; } = 1.0;
        public double PatternAngle { get; set; }
        public bool Associative { get; set; }
        private readonly List<HatchLoop> _loops = new List<HatchLoop>();
        public int NumberOfLoops => _loops.Count;
        public double Elevation { get; set; }
        public HatchLoop GetLoopAt(int index) => _loops[index];
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;

        public void SetHatchPattern(HatchPatternType type, string name)
        {
            PatternType = type;
            PatternName = name;
        }

        public void AppendLoop(HatchLoopTypes loopType, ObjectIdCollection ids)
        {
            foreach (ObjectId id in ids)
            {
                if (id.IsNull) throw new Exception(ErrorStatus.NullObjectId);
                _boundary.Add(id);
            }
            // The loop's edges are the straight pieces of the boundary lines and polylines.
            var curves = new Curve2dCollection();
            foreach (ObjectId id in ids)
            {
                if (id.Target is Line l) curves.Add(new LineSegment2d(new Point2d(l.StartPoint.X, l.StartPoint.Y), new Point2d(l.EndPoint.X, l.EndPoint.Y)));
                else if (id.Target is Polyline p)
                    for (int i = 0; i + 1 < p.NumberOfVertices + (p.Closed ? 1 : 0); i++)
                        curves.Add(new LineSegment2d(p.GetPoint2dAt(i), p.GetPoint2dAt((i + 1) % p.NumberOfVertices)));
            }
            _loops.Add(new HatchLoop(loopType, curves));
        }

        /// <summary>A polyline loop from vertices and the bulges of the segments after them.</summary>
        public void AppendLoop(HatchLoopTypes loopType, Point2dCollection vertices, DoubleCollection bulges)
        {
            var bvc = new BulgeVertexCollection();
            for (int i = 0; i < vertices.Count; i++) bvc.Add(new BulgeVertex(vertices[i], i < bulges.Count ? bulges[i] : 0));
            _loops.Add(new HatchLoop(loopType | HatchLoopTypes.Polyline, bvc));
        }

        /// <summary>
        /// Only checks for a loop here; the library computes the pattern lines.
        /// </summary>
        public void EvaluateHatch(bool underEstimateNumLines)
        {
            if (NumberOfLoops == 0) throw new Exception(ErrorStatus.InvalidInput, "A hatch needs a loop.");
        }

        public double Area => _boundary.Where(i => !i.IsErased).Select(i => i.Target).OfType<Region>().Sum(r => r.Area)
                              + _boundary.Where(i => !i.IsErased).Select(i => i.Target).OfType<Curve>().Sum(c => c.Area);

        public override Extents3d GeometricExtents
        {
            get
            {
                var e = new Extents3d();
                var any = false;
                foreach (var id in _boundary.Where(i => !i.IsErased)) { var b = ((Entity)id.Target).GeometricExtents; if (any) e.AddExtents(b); else e = b; any = true; }
                foreach (var loop in _loops.Where(l => l.IsPolyline))
                    foreach (var v in loop.Polyline) { var p = new Point3d(v.Vertex.X, v.Vertex.Y, Elevation); if (any) e.AddPoint(p); else e = new Extents3d(p, p); any = true; }
                if (!any) throw new Exception(ErrorStatus.InvalidExtents);
                return e;
            }
        }

        /// <summary>
        /// Ignores the matrix here; the library moves the hatch with it.
        /// </summary>
        protected override void TransformGeometry(Matrix3d m) { }
    }
}
