using System.Collections;
using System.Collections.Generic;

namespace Brimeto.MGISSDK.Geometries
{
    /// <summary>
    /// The coordinate list of a geometry; tells its owner when a coordinate is added or the list
    /// changes as a whole.
    /// </summary>
    public class CoordinateCollection : IEnumerable<Coordinate>
    {
        /// <summary>
        /// May be null; every notification below is then skipped.
        /// </summary>
        private readonly ICoordinateCollectionParent _parent;
        private List<Coordinate> _coordinates = new List<Coordinate>();

        public CoordinateCollection(ICoordinateCollectionParent parent)
        {
            _parent = parent;
        }

        public int Count
        {
            get { return _coordinates.Count; }
        }

        public int Capacity
        {
            get { return _coordinates.Capacity; }
            set { _coordinates.Capacity = value; }
        }

        public Coordinate this[int index]
        {
            get { return _coordinates[index]; }
            set
            {
                _coordinates[index] = value;
                _parent?.CoordinatesChanged();
            }
        }

        /// <summary>
        /// The getter hands out the live list, so edits made through it notify no parent. The
        /// setter keeps the given list itself, and null becomes an empty list.
        /// </summary>
        public List<Coordinate> CoordinateList
        {
            get { return _coordinates; }
            set
            {
                _coordinates = value ?? new List<Coordinate>();
                _parent?.CoordinatesChanged();
            }
        }

        /// <summary>
        /// Add raises CoordinateAdded; the indexer setter, list replacement and Clear raise
        /// CoordinatesChanged instead.
        /// </summary>
        public void Add(Coordinate coordinate)
        {
            _coordinates.Add(coordinate);
            _parent?.CoordinateAdded(coordinate);
        }

        public void Clear()
        {
            _coordinates.Clear();
            _parent?.CoordinatesChanged();
        }

        public IEnumerator<Coordinate> GetEnumerator()
        {
            return _coordinates.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
