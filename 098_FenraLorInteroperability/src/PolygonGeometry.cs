using System;
using System.Linq;
using System.Collections.Generic;
namespace FenraLor.Interoperability
{

	/// <summary>
	/// The Polygon geometry subclass.
	/// </summary>
	public class PolygonGeometry : MultiPartGeometry
	{
		#region Fields

		/// <summary>
		/// This holds one entry per part, in part order; AddPart(Part, int) is the only place shown
		/// that keeps it in step with the parts.
		/// </summary>
		private List<int> _parentIndexes = new List<int>();

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the PolygonGeometry class.
		/// </summary>
		public PolygonGeometry()
		{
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
				return GeometryType.Polygon;
			}
		}

		#endregion
        
        /// <summary>
        /// A part whose parent index is -1 is an outer ring; the writer counts these as separate
        /// polygons.
        /// </summary>
        public static int TopLevelParentIndex = -1;

        /// <summary>
        /// Adds a part to the geometry that is a child part.
        /// </summary>
        /// <param name="part">The part to add.</param>
        /// <param name="parentIndex">The index of the parent part.</param>
        /// <returns>The index of the child part.</returns>
        public int AddPart(Part part, int parentIndex)
        {
            _parentIndexes.Add(parentIndex);
            return base.AddPart(part);
        }
        /// <summary>
        /// Returns a value indicating whether the Geometry is valid.
        /// </summary>
        /// <value>True if the geometry is valid, otherwise false.</value>
        public override bool IsValid
        {
            get
            {
                // Only the first part is checked, and it must hold at least one segment.
                return (PartCount > 0) && (this[0].Count > 0);
            }
        }
        /// <summary>
        /// Gets the indexes of all child parts of the part referenced by partIndex.
        /// </summary>
        /// <param name="partIndex">The parent part index.</param>
        /// <returns>A collection of the child part indexes.</returns>
        public int[] GetChildParts(int partIndex)
        {
            // Only the upper bound is checked, so a negative index is not rejected here.
            if (partIndex >= PartCount)
                throw new DataInteroperabilityException("GetParentIndex: Invalid partIndex parameter");
            IList<int> childParts = new List<int>();
            for (int i = 0; i < PartCount; i++)
            {
                if (partIndex == _parentIndexes[i])
                    childParts.Add(i);
            }
            return childParts.ToArray();
        }
        /// <summary>
        /// Gets the index of the parent part of the part referenced by the index partIndex.
        /// </summary>
        /// <param name="partIndex">The part index to find the parent for.</param>
        /// <returns>The index of the parent part.</returns>
        public int GetParentIndex(int partIndex)
        {
            if (partIndex >= PartCount)
                throw new DataInteroperabilityException("GetParentIndex: Invalid partIndex parameter");
            return this._parentIndexes[partIndex];
        }
        /// <summary>
        /// Gets an array of the Parent Indexes for the parts in this geometry.
        /// </summary>
        /// <returns>An array of Parent Indexes.</returns>
        public int[] GetParentIndexes()
        {
            return this._parentIndexes.ToArray();
        }
        /// <summary>
        /// If the first and last coordinates in a CoordinateCollection are not the same then 
        /// it coerces them to the same value.
        /// This is required to properly use the CoordinateCollection.IsClockwise function.
        /// </summary>
        /// <param name="coords">The CoordinateCollection to test.</param>
        public static void EnsureClosed(CoordinateCollection coords)
        {
            // Fails on an empty collection, because coords[0] is read before any count check.
            if (!coords[0].Equals(coords[coords.Count - 1]))
                coords.Add(coords[0]);
        }
        /// <summary>
        /// Tests whether the sequence of Coordinates in a CoordinateCollection is traversed in 
        /// clockwise direction.
        /// </summary>
        /// <param name="coords">The CoordinateCollection to test.</param>
        /// <returns>True if the coordinates are clockwise; false if not.</returns>
        public static bool IsClockwise(CoordinateCollection coords)
        {
            // This may append a closing coordinate to the caller's collection, so the input is
            // changed.
            EnsureClosed(coords);
            double amount = 0.0;
            for (int i = 0; i < coords.Count - 1; i++)
            {
                // This is the shoelace sum of (x2 - x1) * (y2 + y1); a positive total means
                // clockwise when y increases upward. For example, (0,0) to (0,1) to (1,1) to (1,0)
                // and back sums to 2, which is clockwise.
                double e = (coords[i + 1].X - coords[i].X) * (coords[i + 1].Y + coords[i].Y);
                amount += e;
            }
            return (amount > 0);
        }
        /// <summary>
        /// Determines if a part is clockwise or counterclockwise
        /// </summary>
        /// <param name="part">The part to test.</param>
        /// <returns>True if the part is clockwise; false if not.</returns>
        public static bool IsClockwise(Part part)
        {
            CoordinateCollection coords = new CoordinateCollection();
            foreach (Segment segment in part)
            {
                CubicBezierSegment cbs = segment as CubicBezierSegment;
                EllipticArcSegment eas = segment as EllipticArcSegment;
                LineSegment ls = segment as LineSegment;
                if (cbs != null)
                {
                    // Only the end points of a Bezier are used, so control points do not affect
                    // the winding sign.
                    coords.Add(cbs.Points[0]);
                    coords.Add(cbs.Points[3]);
                }
                else if (eas != null)
                {
                    // An arc whose start and end are equal is treated as a full circle and
                    // its direction is taken from its IsCounterClockwise flag.
                    if (eas.StartPoint == eas.EndPoint) // Is a circle
                    {
                        return !eas.IsCounterClockwise;
                    }
                    coords.Add(eas.StartPoint);
                    coords.Add(eas.EndPoint);
                }
                else if (ls != null)
                {
                    foreach (Coordinate coordinate in ls.Points)
                    {
                        coords.Add(coordinate);
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException("segment");
                }
            }
            return IsClockwise(coords);
        }
        /// <summary>
        /// Reverses the Coordinates in a CoordinateCollection.
        /// </summary>
        /// <param name="coords">The CoordinateCollection to reverse.</param>
        /// <returns>A reversed CoordinateCollection.</returns>
        public static CoordinateCollection ReverseOrder(CoordinateCollection coords)
        {
            CoordinateCollection newCoords = new CoordinateCollection();
            // The input collection is left unchanged and a new collection is returned.
            foreach (Coordinate coordinate in coords.GetCoordinates().Reverse())
            {
                newCoords.Add(coordinate);
            }
            return newCoords;
        }
    }

}
