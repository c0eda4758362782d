// Stand-in for the CAD library's Teigha.DatabaseServices.RasterImage: a placed raster image, a rectangle from its origin along U and V.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class RasterImage : Entity
    {
        public ObjectId ImageDefId { get; set; }
        public Point3d Origin { get; set; }
        public Vector3d U { get; set; } = Vector3d.XAxis;
        public Vector3d V { get; set; } = Vector3d.YAxis;
        public override Extents3d GeometricExtents
        {
            get
            {
                var e = new Extents3d(Origin, Origin);
                e.AddPoint(Origin + U); e.AddPoint(Origin + V); e.AddPoint(Origin + U + V);
                return e;
            }
        }
    }
}
