/*
 * Represents one optional coordinate, with Coordinate.Null standing for the empty state used by
 * IsValid and GetCoordinates. The list-based setters keep only the first coordinate they receive
 * and fall back to Null when given none. The bounding box is built anew from the coordinate on
 * every read, so it is a zero-size rectangle and not stored state. Binary content is just X, Y
 * and, when the caller asks for it, Z, with no count in front.
 */
using System.Collections.Generic;

namespace Brimeto.MGISSDK.Geometries
{
    public class PointGeometry : Geometry
    {
        private Coordinate _coordinate;

        public PointGeometry()
        {
            _coordinate = Coordinate.Null;
        }

        public PointGeometry(Coordinate coordinate)
        {
            _coordinate = coordinate;
        }

        public PointGeometry(double x, double y)
        {
            _coordinate.X = x;
            _coordinate.Y = y;
        }

        public PointGeometry(double x, double y, double z)
        {
            _coordinate.X = x;
            _coordinate.Y = y;
            _coordinate.Z = z;
        }

        public override GeometryType GeometryType
        {
            get { return GeometryType.Point; }
        }

        public override WorldRectangle BoundingBox
        {
            get
            {
                return new WorldRectangle(_coordinate.X, _coordinate.Y, _coordinate.X, _coordinate.Y);
            }
        }

        public override Coordinate CoordinateMean
        {
            get { return _coordinate; }
        }

        public override Coordinate MiddleCoordinate
        {
            get { return _coordinate; }
        }

        public override bool HasZ
        {
            get { return _coordinate.HasZ; }
        }

        public override bool IsValid
        {
            get { return _coordinate != Coordinate.Null; }
        }

        public override List<Coordinate> GetCoordinates()
        {
            List<Coordinate> rc = new List<Coordinate>();

            // An empty point yields an empty list, not a list holding Coordinate.Null.
            if (_coordinate != Coordinate.Null)
            {
                rc.Add(_coordinate);
            }

            return rc;
        }

        public override void SetCoordinates(List<Coordinate> coords)
        {
            if (coords.Count == 0)
            {
                _coordinate = Coordinate.Null;
            }
            else
            {
                // Any coordinates after the first are ignored.
                _coordinate = coords[0];
            }
        }

        public override void CopyCoordinatesFrom(IEnumerable<Coordinate> coords)
        {
            var enumerator = coords.GetEnumerator();

            enumerator.Reset();

            // Only the first element is read; an empty sequence clears the point.
            if (enumerator.MoveNext())
            {
                _coordinate = enumerator.Current;
            }
            else
            {
                _coordinate = Coordinate.Null;
            }

        }

        public override bool IntersectsWith(WorldRectangle rect)
        {
            // Edges count as inside; an unset rectangle makes Contains throw
            // WorldRectangleNotSetException.
            return rect.Contains(_coordinate.X, _coordinate.Y);
        }

        public Coordinate Coordinate
        {
            get { return _coordinate; }
            set { _coordinate = value; }
        }

        public override void WriteContentToBinary(Utilities.BlobWriter blobWriter, bool hasZ)
        {
            //Size needed: 2 * 8 bytes or 3 * 8 bytes

            blobWriter.WriteDouble(_coordinate.X);
            blobWriter.WriteDouble(_coordinate.Y);

            // Z is written whenever the caller passes hasZ, whatever this point's own HasZ says,
            // so the reader must be given the same flag.
            if (hasZ)
            {
                blobWriter.WriteDouble(_coordinate.Z);
            }
        }

        public override void ReadContentFromBinary(Utilities.BlobReader blobReader, bool hasZ)
        {
            _coordinate.X = blobReader.ReadDouble();
            _coordinate.Y = blobReader.ReadDouble();

            if (hasZ)
            {
                _coordinate.Z = blobReader.ReadDouble();
            }
        }
    }
}
