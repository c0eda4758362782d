// Stand-in for the CAD system's Itjp.Ijcad.BoundaryRepresentation.Brep: topology of an entity; the
// stand-in gives only its bounding box.
using System;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.BoundaryRepresentation
{
    public class Brep : IDisposable
    {
        private readonly Entity _entity;

        public Brep(Entity entity) { _entity = entity; }

        public Extents3d BoundBlock => _entity.GeometricExtents;

        public void Dispose() { }
    }
}
