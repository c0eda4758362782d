// Stand-in for Brimeto.Vce.Interfaces.PointCloud.Rectangle3D of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.PointCloud
{
    public class Rectangle3D
    {
            public Rectangle3D() { }

        public Rectangle3D(Brimeto.Vce.Geometry.Point3D origin, double sizeX, double sizeY, double sizeZ)
        {
            Origin = origin;
            SizeX = sizeX;
            SizeY = sizeY;
            SizeZ = sizeZ;
        }

        /// <summary>The box's lowest corner and its extent along each axis.</summary>
        public Brimeto.Vce.Geometry.Point3D Origin { get; set; }
        public double SizeX { get; set; }
        public double SizeY { get; set; }
        public double SizeZ { get; set; }
}
}
