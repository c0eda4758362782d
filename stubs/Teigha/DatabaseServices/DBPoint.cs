// Stand-in for the CAD library's Teigha.DatabaseServices.DBPoint: a point entity.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class DBPoint : Entity
    {
        public DBPoint() { }
        public DBPoint(Point3d position) { Position = position; }
        public Point3d Position { get; set; }
        public override Extents3d GeometricExtents => new Extents3d(Position, Position);
    }
}
