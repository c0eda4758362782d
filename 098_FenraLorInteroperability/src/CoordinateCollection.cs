using System.Collections.Generic;

namespace FenraLor.Interoperability
{
    /// <summary>
    /// A list of coordinates that keeps track of its bounding box.
    /// </summary>
    public class CoordinateCollection
    {
        private List<Coordinate> _coordinates;

        /// <summary>
        /// The number of coordinates in the collection.
        /// </summary>
        public int Count
        {
            get { return _coordinates.Count; }
        }

        /// <summary>
        /// The bounding box of all coordinates in the collection.
        /// </summary>
        public WorldRectangle BoundingBox { get; private set; }

        /// <summary>
        /// Indicates whether any coordinate in the collection has a Z component.
        /// </summary>
        public bool HasZ { get; private set; }

        /// <summary>
        /// Create an empty coordinate collection.
        /// </summary>
        public CoordinateCollection()
        {
            _coordinates = new List<Coordinate>();
            BoundingBox = new WorldRectangle();
            HasZ = false;
        }

        /// <summary>
        /// Get the coordinates as an array.
        /// </summary>
        public Coordinate[] GetCoordinates()
        {
            return _coordinates.ToArray();
        }

        /// <summary>
        /// Returns the coordinate at the given index.
        /// </summary>
        public Coordinate this[int index]
        {
            get { return _coordinates[index]; }
        }

        /// <summary>
        /// Adds a coordinate at the end of the collection.
        /// </summary>
        /// <param name="coordinate">The coordinate to add.</param>
        /// <returns>The index of the added coordinate.</returns>
        public int Add(Coordinate coordinate)
        {
            // The bounding box and the Z flag are only ever widened. There is no removal, so they
            // stay valid for every coordinate held.
            _coordinates.Add(coordinate);
            // The result relies on WorldRectangle.AddPoint updating the instance stored in
            // BoundingBox. If WorldRectangle is a struct, the property getter returns a copy and
            // the update is lost.
            BoundingBox.AddPoint(coordinate);
            HasZ = HasZ || coordinate.HasZ;
            return _coordinates.Count - 1;
        }

        /// <summary>
        /// Adds a set of coordinates at the end of the collection.
        /// </summary>
        /// <param name="coordinates">The coordinates to add.</param>
        public void AddRange(IEnumerable<Coordinate> coordinates)
        {
            foreach (Coordinate c in coordinates)
                Add(c);
        }
    }
}
