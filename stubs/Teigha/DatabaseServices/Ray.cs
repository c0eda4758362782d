// Stand-in for the CAD library's Teigha.DatabaseServices.Ray: a half-infinite line.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class Ray : Curve
    {
        public Point3d BasePoint { get; set; }
        public Point3d SecondPoint { get; set; }
        public Vector3d UnitDir { get => (SecondPoint - BasePoint).GetNormal(); set => SecondPoint = BasePoint + value; }
    }
}
