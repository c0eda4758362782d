/*
 * A polygon made of one ring, stored in the inherited coordinate collection. Its binary form puts
 * a 32-bit ring count, always written as 1, before the base layout, and reading skips that value
 * without checking it. Both geometric tests first apply a bounding-box check, then copy the
 * coordinates into parallel X and Y arrays and hand them to GeometryUtils.
 */
namespace Brimeto.MGISSDK.Geometries
{
    public class PolygonGeometry : MultiCoordinateGeometry
    {
        public PolygonGeometry()
        {
        }

        public override GeometryType GeometryType
        {
            get { return GeometryType.Polygon; }
        }

        public override bool IsValid
        {
            // Needs at least three coordinates; closure is not required.
            get { return Coordinates.Count > 2; }
        }

        public bool IsClosed()
        {
            // Closed means at least two coordinates, with the last equal to the first.
            return Coordinates.Count > 1 && Coordinates[0] == Coordinates[Coordinates.Count - 1];
        }

        public void Close()
        {
            if ((Coordinates.Count > 0) && (!IsClosed()))
            {
                // Appends the first coordinate again; an empty polygon, or one already closed, is
                // left unchanged.
                Coordinates.Add(Coordinates[0]);
            }
        }

        public override void ReadContentFromBinary(Utilities.BlobReader blobReader, bool hasZ)
        {
            blobReader.ReadUInt32(); // ring count, always 1
            base.ReadContentFromBinary(blobReader, hasZ);
        }

        public override void WriteContentToBinary(Utilities.BlobWriter blobWriter, bool hasZ)
        {
            uint ringCount = 1;
            blobWriter.WriteUInt32(ringCount);
            base.WriteContentToBinary(blobWriter, hasZ);
        }

        public override bool IntersectsWith(WorldRectangle rect)
        {

            if (!BoundingBox.IntersectsWith(rect))
            {
                return false;
            }

            double[] ptx = new double[Coordinates.Count];
            double[] pty = new double[Coordinates.Count];

            for (int i = 0; i < Coordinates.Count; i++)
            {
                ptx[i] = Coordinates[i].X;
                pty[i] = Coordinates[i].Y;
            }

            return GeometryUtils.IsPolygonIntersectingRectangle(ptx, pty, rect.MinX, rect.MinY, rect.MaxX, rect.MaxY);
        }

        public bool IsPointInside(Coordinate coord)
        {
            // On an empty polygon the bounding box is unset, so this Contains call throws
            // WorldRectangleNotSetException.
            if (!this.BoundingBox.Contains(coord.X, coord.Y))
            {
                return false;
            }

            double[] ptx = new double[Coordinates.Count];
            double[] pty = new double[Coordinates.Count];

            for (int i = 0; i < Coordinates.Count; i++)
            {
                ptx[i] = Coordinates[i].X;
                pty[i] = Coordinates[i].Y;
            }

            return GeometryUtils.IsPointInsidePolygon(ptx, pty, coord.X, coord.Y);
        }
    }
}
