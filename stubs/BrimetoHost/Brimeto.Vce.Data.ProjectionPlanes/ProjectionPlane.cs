// Stand-in for Brimeto.Vce.Data.ProjectionPlanes.ProjectionPlane of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.ProjectionPlanes
{
    /// <summary>A plane images are projected onto.</summary>
    public class ProjectionPlane : EntityBase
    {
        public ProjectionPlane(uint serialNumber) : base(serialNumber) { }
    
        public string Name { get; set; }

        /// <summary>A point of the plane.</summary>
        public Brimeto.Vce.Geometry.Point3D Origin { get; set; }

        /// <summary>The plane's normal (made length one when read).</summary>
        public Brimeto.Vce.Geometry.Vector3D Normal { get; set; } = Brimeto.Vce.Geometry.Vector3D.ZAxis;

        /// <summary>How far the plane lies from its origin along its normal.</summary>
        public double Offset { get; set; }

        private Brimeto.Vce.Geometry.Vector3D UnitNormal
        {
            get
            {
                var n = Normal;
                var length = Math.Sqrt(n.X * n.X + n.Y * n.Y + n.Z * n.Z);
                return length > 0 ? n / length : Brimeto.Vce.Geometry.Vector3D.ZAxis;
            }
        }

        /// <summary>The point's foot on the plane.</summary>
        public Brimeto.Vce.Geometry.Point3D SnapPointToPlane(Brimeto.Vce.Geometry.Point3D point)
        {
            var n = UnitNormal;
            var d = point - (Origin + n * Offset);
            return point - n * Brimeto.Vce.Geometry.Vector3D.DotProduct(ref d, ref n);
        }

        /// <summary>The point in the plane's own axes: X across (horizontal in the plane), Y up the plane, Z along the normal.</summary>
        public Brimeto.Vce.Geometry.Point3D TransformWorldToProjection(Brimeto.Vce.Geometry.Point3D point)
        {
            var n = UnitNormal;
            var z = Brimeto.Vce.Geometry.Vector3D.ZAxis;
            var u = Brimeto.Vce.Geometry.Vector3D.CrossProduct(ref z, ref n);
            var ul = Math.Sqrt(u.X * u.X + u.Y * u.Y + u.Z * u.Z);
            u = ul > 1e-12 ? u / ul : Brimeto.Vce.Geometry.Vector3D.XAxis;
            var v = Brimeto.Vce.Geometry.Vector3D.CrossProduct(ref n, ref u);
            var d = point - (Origin + n * Offset);
            return new Brimeto.Vce.Geometry.Point3D(Brimeto.Vce.Geometry.Vector3D.DotProduct(ref d, ref u), Brimeto.Vce.Geometry.Vector3D.DotProduct(ref d, ref v), Brimeto.Vce.Geometry.Vector3D.DotProduct(ref d, ref n));
        }
    

        /// <summary>The plane itself: its normal through its origin moved by the offset along the normal.</summary>
        public Brimeto.Vce.Geometry.Plane3D PlaneWithLocalOffset => new Brimeto.Vce.Geometry.Plane3D(UnitNormal, Origin + UnitNormal * Offset);

        /// <summary>The plane's X axis: level (across the Z axis and the normal) where the normal allows, else the world X axis.</summary>
        public Brimeto.Vce.Geometry.Vector3D XAxis
        {
            get
            {
                var n = UnitNormal;
                var z = Brimeto.Vce.Geometry.Vector3D.ZAxis;
                var u = Brimeto.Vce.Geometry.Vector3D.CrossProduct(ref z, ref n);
                var ul = Math.Sqrt(u.X * u.X + u.Y * u.Y + u.Z * u.Z);
                return ul > 1e-12 ? u / ul : Brimeto.Vce.Geometry.Vector3D.XAxis;
            }
        }

        /// <summary>The plane itself: its unit normal through its origin.</summary>
        public Brimeto.Vce.Geometry.Plane3D Plane => new Brimeto.Vce.Geometry.Plane3D(UnitNormal, Origin);

        /// <summary>The serial number of the line the plane slides along (0 for none).</summary>
        public uint LinearEntitySerial { get; private set; }

        /// <summary>Attaches the plane to a trajectory's line: it stands across the line at its start. False where the
        /// trajectory has no line (fewer than two positions).</summary>
        public bool AttachToLinearEntity(Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion trajectory)
        {
            var points = trajectory?.LineGeometry.ToPoint3DArray();
            if (points == null || points.Length < 2)
                return false;
            LinearEntitySerial = trajectory.SerialNumber;
            Origin = points[0];
            Normal = new Brimeto.Vce.Geometry.Vector3D(points[1].X - points[0].X, points[1].Y - points[0].Y, 0);
            return true;
        }

        /// <summary>How thick a slab of the point cloud around the plane is shown on it.</summary>
        public double PointCloudThickness { get; set; }
    }
}
