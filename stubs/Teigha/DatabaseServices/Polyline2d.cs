// Stand-in for the CAD library's Teigha.DatabaseServices.Polyline2d: an old-style 2D polyline; enumerating it gives the ids of the Vertex2d objects it owns.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class Polyline2d : Curve, IEnumerable<ObjectId>
    {
        private readonly List<ObjectId> _vertices = new List<ObjectId>();
        private readonly List<Vertex2d> _pending = new List<Vertex2d>();
        public double Elevation { get; set; }
        public override bool Closed { get; set; }
        /// <summary>Adds a vertex; a polyline not yet in a drawing adds it once it is.</summary>
        public ObjectId AppendVertex(Vertex2d vertex)
        {
            if (Database == null) { _pending.Add(vertex); return ObjectId.Null; }
            var id = Database.AddObject(vertex, ObjectId);
            _vertices.Add(id);
            return id;
        }
        internal IEnumerable<Vertex2d> Vertices
        {
            get
            {
                foreach (var v in _pending) yield return v;
                foreach (var id in _vertices) if (!id.IsErased) yield return (Vertex2d)id.Target;
            }
        }
        public override Point3d StartPoint { get { foreach (var v in Vertices) return v.Position; return Point3d.Origin; } set { } }
        public override Extents3d GeometricExtents
        {
            get
            {
                var e = new Extents3d();
                var any = false;
                foreach (var v in Vertices) { e.AddPoint(v.Position); any = true; }
                if (!any) throw new Exception(ErrorStatus.InvalidExtents);
                return e;
            }
        }
        public IEnumerator<ObjectId> GetEnumerator()
        {
            if (Database != null) foreach (var v in _pending.ToArray()) AppendVertex(v);
            _pending.Clear();
            return _vertices.FindAll(i => !i.IsErased).GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
