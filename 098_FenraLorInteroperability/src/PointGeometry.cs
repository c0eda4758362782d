namespace FenraLor.Interoperability
{
	/// <summary>
	/// The Point geometry subclass.
	/// </summary>
	public class PointGeometry : Geometry
	{
		#region Fields
		private Coordinate _coordinate;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the PointGeometry class.
		/// </summary>
		public PointGeometry()
		{
			// Coordinate.Null is the value IsValid checks for, so a point made with this
			// constructor is invalid until Coordinate is set.
			_coordinate = Coordinate.Null;
		}

		/// <summary>
		/// Initializes a new instance of the PointGeometry class.
		/// </summary>
		/// <param name="coordinate">Coordinate to set it with</param>
		public PointGeometry(Coordinate coordinate)
		{
			_coordinate = coordinate;
		}
        /// <summary>
        /// Initializes a new instance of the PointGeometry class.
        /// </summary>
        /// <param name="x">X (or longitude) value</param>
        /// <param name="y">Y (or latitude) value</param>
        public PointGeometry(double x, double y)
        {
            // These constructors start from the default coordinate rather than Coordinate.Null and
            // set only the listed fields.
            _coordinate.X = x;
            _coordinate.Y = y;
        }
        /// <summary>
        /// Initializes a new instance of the PointGeometry class.
        /// </summary>
        /// <param name="x">X (or longitude) value</param>
        /// <param name="y">Y (or latitude) value</param>
        /// <param name="z">Z (or elevation) value</param>
        public PointGeometry(double x, double y, double z )
        {
            _coordinate.X = x;
            _coordinate.Y = y;
            _coordinate.Z = z;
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
				return GeometryType.Point;
			}
		}
		/// <summary>
		/// Gets the bounding box for this geometry. For a Point Geometry this is a zero width and height
        /// box at the point's x and y location.
		/// </summary>
		/// <value>The Bounding Box.</value>
		public override WorldRectangle BoundingBox
		{
			get
			{
				// The box has zero width and height, with both corners at the point.
				return new WorldRectangle(_coordinate.X,_coordinate.Y,_coordinate.X,_coordinate.Y);
			}
		}
		/// <summary>
		/// Gets a value indicating whether the Geometry's Coordinates contain a Z value.
		/// </summary>
		/// <value>True if the geometry contains a Z value, false otherwise.</value>
		public override bool HasZ
		{
			get
			{
				return _coordinate.HasZ;
			}
		}
		/// <summary>
		/// A value indicating whether the PointGeometry is valid. In this case it is valid
        /// as long as it's not the null coordinate.
		/// </summary>
		/// <value>True if the geometry is valid, false otherwise.</value>
		public override bool IsValid
		{
			get
			{
				return (_coordinate != Coordinate.Null);
			}
		}
		/// <summary>
		/// Returns a System.Boolean value indicating whether this geometry, or shape, intersects with the given
        /// WorldRectangle, returning false if not and true if so.
		/// </summary>
		/// <param name="rect">The rectangle to test for intersection with.</param>
		/// <returns>True if this geometry intersects the rectangle, otherwise false.</returns>
		public override bool IntersectsWith(WorldRectangle rect)
		{
			// A point intersects only if the rectangle contains it.
			return rect.Contains(_coordinate.X,_coordinate.Y);
		}
		/// <summary>
		/// The coordinates assigned to the PointGeometry.
		/// </summary>
		/// <value>The Coordinates.</value>
		public Coordinate Coordinate
		{
			get
			{
				return _coordinate;
			}
			set
			{
				_coordinate = value;
			}
		}

		#endregion

	}
}
