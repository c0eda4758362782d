// Stand-in for Brimeto.Vce.Data.Measure.MeasureDistance of the host application's SDK: a measured distance between two
// positions, each given as a coordinate or as a project point and an offset from it.
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Point;

namespace Brimeto.Vce.Data.Measure
{
    public class MeasureDistance : MeasureOnPointsBase
    {
        public MeasureDistance(uint serialNumber)
            : base(serialNumber)
        {
        }

        public Point3D StartCoordinate { get; set; } = Point3D.Undefined;
        public Point3D EndCoordinate { get; set; } = Point3D.Undefined;

        /// <summary>The points the ends were measured from (null where an end is a coordinate) and the offsets from them.</summary>
        public IPointLocation StartPoint { get; private set; }
        public IPointLocation EndPoint { get; private set; }
        public Vector3D StartOffset { get; private set; }
        public Vector3D EndOffset { get; private set; }

        public void SetStartPoint(IPointLocation point, Vector3D offset)
        {
            StartPoint = point;
            StartOffset = offset;
        }

        public void SetEndPoint(IPointLocation point, Vector3D offset)
        {
            EndPoint = point;
            EndOffset = offset;
        }
    }
}
