/*
 * A set of unconnected points; every instance reports valid. The rectangle test first rejects on
 * bounding boxes, which also gives false for an empty geometry or an unset rectangle. It then
 * succeeds as soon as one point lies inside the rectangle or on its edge.
 */
namespace Brimeto.MGISSDK.Geometries
{
    public class MultiPointGeometry : MultiCoordinateGeometry
    {
        public MultiPointGeometry()
        {
        }

        public override GeometryType GeometryType
        {
            get { return GeometryType.MultiPoint; }
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override bool IntersectsWith(WorldRectangle rect)
        {
            if (!BoundingBox.IntersectsWith(rect))
            {
                return false;
            }

            foreach (Coordinate coord in Coordinates)
            {
                if (rect.Contains(coord.X, coord.Y))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
