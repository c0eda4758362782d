// Stand-in for the CAD library's Teigha.DatabaseServices.Polyline3d: a 3D polyline; enumerating it gives the ids of the PolylineVertex3d objects it owns.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class Polyline3d : Curve, IEnumerable<ObjectId>
    {
        private readonly List<ObjectId> _vertices = new List<ObjectId>();
        private readonly List<PolylineVertex3d> _pending = new List<PolylineVertex3d>();
        public override bool Closed { get; set; }
        /// <summary>Adds a vertex; a polyline not yet in a drawing adds it once it is.</summary>
        public ObjectId AppendVertex(PolylineVertex3d vertex)
        {
            if (Database == null) { _pending.Add(vertex); return ObjectId.Null; }
            var id = Database.AddObject(vertex, ObjectId);
            _vertices.Add(id);
            return id;
        }
        private IEnumerable<PolylineVertex3d> Vertices
        {
            get
            {
                foreach (var v in _pending) yield return v;
                foreach (var id in _vertices) if (!id.IsErased) yield return (PolylineVertex3d)id.Target;
            }
        }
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
