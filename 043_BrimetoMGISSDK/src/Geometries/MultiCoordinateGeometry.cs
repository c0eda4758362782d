/*
 * Holds a geometry's coordinates in a CoordinateCollection that reports back to this object
 * through ICoordinateCollectionParent, and keeps an X/Y bounding box in step with them. Whole-list
 * replacements rebuild the box from scratch through SetBoundingBox: the Coordinates setter,
 * SetCoordinates and the collection's CoordinatesChanged callback. A CoordinateAdded callback only
 * widens the box. Binary reading resets the box and widens it point by point as coordinates
 * arrive. The binary layout written here is a 32-bit count followed by X, Y and optional Z doubles
 * per coordinate; derived geometries add their type, validity and intersection tests.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.MGISSDK.Geometries
{
    public abstract class MultiCoordinateGeometry : Geometry, ICoordinateCollectionParent
    {
        /// <summary>
        /// Created with this object as its parent; the setters below replace its list rather than
        /// the collection itself, so that parent link is kept.
        /// </summary>
        private CoordinateCollection _coordinates;
        /// <summary>
        /// Starts unset, which stands for an empty geometry, and covers X and Y only; Z never
        /// affects it.
        /// </summary>
        private WorldRectangle _boundingBox = new WorldRectangle();
       

        public MultiCoordinateGeometry()
        {
            _coordinates = new CoordinateCollection(this);
        }

        public CoordinateCollection Coordinates
        {
            get { return _coordinates; }
            set
            {
                _coordinates.CoordinateList = value.CoordinateList;
                SetBoundingBox();
            }
        }

        public override WorldRectangle BoundingBox
        {
            get { return _boundingBox; }
        }

        public override Coordinate CoordinateMean
        {
            get
            {
                // Arithmetic mean of X and Y only; the result carries no Z. Example: (0,0), (2,0),
                // (4,6) give sums 6 and 6, so the mean is (2,2).
                int count = _coordinates.Count;

                if (count == 0)
                {
                    return Coordinate.Null;
                }

                double meanX = 0;
                double meanY = 0;

                for (int i = 0; i < count; i++)
                {
                    meanX += _coordinates[i].X;
                    meanY += _coordinates[i].Y;
                }

                return new Coordinate(meanX / count, meanY / count);

            }
        }

        public override Coordinate MiddleCoordinate
        {
            get
            {
                int count = _coordinates.Count;

                if (count == 0)
                {
                    return Coordinate.Null;
                }

                // Index count / 2 picks the upper of the two middle entries for an even count: 4
                // coordinates give index 2, and 5 coordinates also give index 2.
                return _coordinates[count / 2];
            }
        }

        public override bool HasZ
        {
            get
            {
                // Decided by the first coordinate alone; an empty geometry reports no Z.
                if (_coordinates.Count > 0)
                {
                    return _coordinates[0].HasZ;
                }

                return false;
            }
        }

        public override List<Coordinate> GetCoordinates()
        {
            return _coordinates.CoordinateList;
        }

        public override void SetCoordinates(List<Coordinate> coords)
        {
            _coordinates.CoordinateList = coords;
            SetBoundingBox();
        }

        public override void CopyCoordinatesFrom(IEnumerable<Coordinate> coords)
        {
            // Unlike SetCoordinates, no SetBoundingBox call follows here, so the box is left to
            // the collection's callbacks.
            _coordinates.Clear();

            foreach (Coordinate coord in coords)
            {
                _coordinates.Add(coord);
            }
        }


        public override void WriteContentToBinary(Utilities.BlobWriter blobWriter, bool hasZ)
        {
            //Size needed: 4 bytes (count) + count * 8 bytes * 2 or 3
            int reserve = 8 * _coordinates.Count * (hasZ ? 3 : 2) + 4;
            // Example: 3 coordinates without Z reserve 8 * 3 * 2 + 4 = 52 bytes.
            blobWriter.ReserveAdditional((uint)reserve);
            blobWriter.WriteUInt32((uint)_coordinates.Count);

            //Using slightly different algorithms for the case hasZ.
            if (hasZ)
            {
                foreach (Coordinate coord in _coordinates)
                {
                    blobWriter.WriteDouble(coord.X);
                    blobWriter.WriteDouble(coord.Y);
                    blobWriter.WriteDouble(coord.Z);
                }
            }
            else
            {
                foreach (Coordinate coord in _coordinates)
                {
                    blobWriter.WriteDouble(coord.X);
                    blobWriter.WriteDouble(coord.Y);
                }
            }
        }

        public override void ReadContentFromBinary(Utilities.BlobReader blobReader, bool hasZ)
        {
            int count = (int)blobReader.ReadUInt32();

            _coordinates.Clear();
            _coordinates.Capacity = count;
            // The box is replaced here and widened per point in the loop, so it matches the read
            // coordinates without a second pass.
            _boundingBox = new WorldRectangle();

            for (int i = 0; i < count; i++)
            {

                Coordinate coord = new Coordinate();
                coord.X = blobReader.ReadDouble();
                coord.Y = blobReader.ReadDouble();

                if (hasZ)
                {
                    coord.Z = blobReader.ReadDouble();
                }

                _coordinates.Add(coord);
                _boundingBox.AddPoint(coord.X, coord.Y);
            }
        }

        void ICoordinateCollectionParent.CoordinateAdded(Coordinate coord)
        {
            // Widens the box for one added point without rescanning the others.
            _boundingBox.AddPoint(coord.X, coord.Y);
        }

        void ICoordinateCollectionParent.CoordinatesChanged()
        {
            SetBoundingBox();
        }

        internal void SetBoundingBox()
        {
            // Rebuilt from an unset rectangle, so an empty collection leaves the box unset, and
            // BoundingBox.IntersectsWith then reports false.
            _boundingBox = new WorldRectangle();

            foreach (Coordinate coord in _coordinates)
            {
                _boundingBox.AddPoint(coord.X, coord.Y);
            }
        }
    }
}
