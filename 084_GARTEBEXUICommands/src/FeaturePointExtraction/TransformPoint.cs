/*
 * Pairs a point's raw coordinates (RPoint) with its transformed position (TPoint), which the
 * extractors sort and measure on; both are set only by the constructors.
 */
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace GARTEBEX.UI.Commands.FeaturePointExtraction
{
    class TransformPoint
    {
        private Brimeto.Vce.Geometry.Point3D rPoint;
        private Brimeto.Vce.Geometry.Point3D tPoint;
        public Brimeto.Vce.Geometry.Point3D RPoint { get => rPoint; private set => rPoint = value; }
        public Brimeto.Vce.Geometry.Point3D TPoint { get => tPoint; private set => tPoint = value; }

        public TransformPoint(PointInfo p, Brimeto.Vce.Geometry.Point3D tPoint)
        {
            // RPoint is taken from the PointInfo's Coordinates.
            RPoint = p.Coordinates;
            TPoint = tPoint;
        }
        public TransformPoint(Brimeto.Vce.Geometry.Point3D rPoint, Brimeto.Vce.Geometry.Point3D tPoint)
        {
            RPoint = rPoint;
            TPoint = tPoint;
        }
    }
}
