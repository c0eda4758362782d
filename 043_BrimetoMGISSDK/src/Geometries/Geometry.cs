using System.Collections.Generic;

namespace Brimeto.MGISSDK.Geometries
{
    /// <summary>
    /// A feature geometry: its coordinates, extent and binary form.
    /// </summary>
    public abstract class Geometry
    {
        public abstract GeometryType GeometryType { get; }

        public abstract WorldRectangle BoundingBox { get; }

        public abstract Coordinate CoordinateMean { get; }

        public abstract Coordinate MiddleCoordinate { get; }

        public abstract bool HasZ { get; }

        public abstract bool IsValid { get; }

        public abstract List<Coordinate> GetCoordinates();

        public abstract void SetCoordinates(List<Coordinate> coords);

        public abstract void CopyCoordinatesFrom(IEnumerable<Coordinate> coords);

        public abstract bool IntersectsWith(WorldRectangle rect);

        /// <summary>
        /// hasZ is a parameter rather than read from HasZ, so the caller chooses whether Z values
        /// go into the stream. Reading takes the same flag.
        /// </summary>
        public abstract void WriteContentToBinary(Utilities.BlobWriter blobWriter, bool hasZ);

        public abstract void ReadContentFromBinary(Utilities.BlobReader blobReader, bool hasZ);
    }
}
