// Stand-in for Brimeto.Vce.Alignment.DepthPlane.DepthPlane of the host application's SDK: a vertical picking plane through two
// points of the plan; while active, a pick in a station view lands where the view's ray crosses it.
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Alignment.DepthPlane
{
    public class DepthPlane : EntityBase, IRepresentGraphically
    {
        public DepthPlane(uint serialNumber) : base(serialNumber) { }

        /// <summary>Whether picks land on this plane.</summary>
        public bool IsActive { get; set; }

        /// <summary>The two plan points the plane stands on.</summary>
        public Point3D Coordinate1 { get; set; } = Point3D.Undefined;
        public Point3D Coordinate2 { get; set; } = Point3D.Undefined;

        public bool CanTransform => true;
        public bool AllowPicking(IRenderingFilter filter) => true;
        public bool IsVisible(IRenderingFilter filter) => true;

        public ResultsOfTransform Transform(TransformData transform)
        {
            Coordinate1 = transform.Apply(Coordinate1);
            Coordinate2 = transform.Apply(Coordinate2);
            return ResultsOfTransform.Done;
        }

        /// <summary>Intersecting: where the line from the camera position (lastPoint) through the pick point crosses the plane.</summary>
        public Point3D[] GetSnapPoints(ICoordinateSystemDefinition csd, SnapMode mode, Point3D pickPoint, Point3D lastPoint)
        {
            if (mode != SnapMode.Intersecting || Coordinate1.IsUndefined || Coordinate2.IsUndefined || pickPoint.IsUndefined || lastPoint.IsUndefined)
                return new Point3D[0];
            var along = Coordinate2 - Coordinate1;
            var normal = new Vector3D(-along.Y, along.X, 0);
            var plane = new Plane3D(normal, Coordinate1);
            Point3D from = lastPoint, to = pickPoint;
            if (!plane.IntersectLine(ref from, ref to, out double t, out bool within, out PrimitiveLocation location))
                return new Point3D[0];
            return new[] { location.point };
        }

        public Brimeto.Vce.Geometry.PolySeg.PolySeg[] GetIntersectionPolysegs()
            => new[] { new Brimeto.Vce.Geometry.PolySeg.PolySeg(new[] { Coordinate1, Coordinate2 }) };

        public void Refresh(Brimeto.Vce.Graphics.IBagControl bag, IRenderingFilter filter, Brimeto.Vce.Graphics.IBlockRenderingContext context) { }

        public void PopulateGraphicsCache(IGraphicsCacheFiller requestingCache) => requestingCache.AddToGraphicsCache(SerialNumber);
    }
}
