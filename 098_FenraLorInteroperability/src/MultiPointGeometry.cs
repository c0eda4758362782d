namespace FenraLor.Interoperability
{
	/// <summary>
    /// The MultiPoint geometry subclass.
    /// </summary>
	public class MultiPointGeometry : Geometry
	{
		#region Fields

		/// <summary>
		/// Created in the constructor and never replaced, so it is never null.
		/// </summary>
		private CoordinateCollection _coordinates;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the MultiPointGeometry class.
		/// </summary>
		public MultiPointGeometry()
		{
			_coordinates = new CoordinateCollection();
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets the geometry type.
		/// </summary>
		/// <value>The geometry type.</value>
		public override GeometryType GeometryType
		{
			get
			{
				return GeometryType.MultiPoint;
			}
		}
		#endregion
		#region Public Methods

		/// <summary>
		/// Gets the collection of Coordinates for this geometry.
		/// </summary>
		/// <returns>An array of coordinates.</returns>
		public Coordinate[] GetCoordinates()
		{
			return _coordinates.GetCoordinates();
		}

		/// <summary>
		/// Adds a coordinate to the coordinate collection for this geometry.
		/// </summary>
		/// <param name="coordinate">The coordinate to add.</param>
		/// <returns>The coordinate's position in the collection.</returns>
		public int Add(Coordinate coordinate)
		{
			return _coordinates.Add(coordinate);
		}

		#endregion
        /// <summary>
        /// Returns a value indicating whether the Geometry is valid.
        /// </summary>
        /// <value>True if the geometry is valid, otherwise false.</value>
        public override bool IsValid
        {
            get
            {
                // An empty collection is invalid, and one coordinate is enough to be valid.
                return _coordinates.Count > 0;
            }
        }
        /// <summary>
        /// Gets the bounding box for this geometry.
        /// </summary>
        /// <value>The Bounding Box of the geometry.</value>
        public override WorldRectangle BoundingBox
        {
            get
            {
                return _coordinates.BoundingBox;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the Geometry's Coordinates contain a Z value.
        /// </summary>
        /// <value>True if the geometry contains a Z value, otherwise false.</value>
        public override bool HasZ
        {
            get
            {
                return _coordinates.HasZ;
            }
        }
        /// <summary>
        /// Returns a System.Boolean value indicating whether this geometry intersects with the specified rectangle.
        /// </summary>
        /// <param name="rect">The rectangle to test for intersection with.</param>
        /// <returns>True if this geometry intersects the rectangle, otherwise false.</returns>
        public override bool IntersectsWith(WorldRectangle rect)
        {
            // Rejecting on the bounding box first skips the per-coordinate scan whenever the
            // rectangles cannot overlap.
            if (!BoundingBox.IntersectsWith(rect))
                return false;
            Coordinate[] coordinates = GetCoordinates();
            // Only the vertices are tested, so this is true only when at least one coordinate lies
            // inside the rectangle.
            foreach (Coordinate coordinate in coordinates)
            {
                if (rect.Contains(coordinate.X, coordinate.Y))
                    return true;
            }
            return false;
        }
    }
}
