using System;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.FeatureExtraction
{
    /// <summary>
    /// A simple ray search column. Defines start and end points, a direction
    /// and an inclination.
    /// </summary>
	public struct SearchColumn
	{
		/// <summary>
		/// All fields are readonly, so a column cannot change after construction.
		/// </summary>
		private readonly Vector3D m_StartPoint;

		private readonly Vector3D m_EndPoint;

		private readonly double m_Direction;

		private readonly double m_Inclination;

		/// <summary>The start point.</summary>
		public Vector3D StartPoint
		{
			get
			{
				return this.m_StartPoint;
			}
		}

		/// <summary>The end point.</summary>
		public Vector3D EndPoint
		{
			get
			{
				return this.m_EndPoint;
			}
		}

		/// <summary> returns the validity of the search column</summary>
		public bool Valid
		{
			get
			{
				// A column whose start and end coincide has zero length and no usable ray, so it
				// reports as invalid. The check relies on Vector3D.Equals, not on a distance
				// tolerance.
				return StartPoint.Equals(EndPoint) == false;
			}
		}

		/// <summary>The direction.</summary>
		public double Direction
		{
			get
			{
				return this.m_Direction;
			}
		}

		/// <summary>The inclination.</summary>
		public double Inclination
		{
			get
			{
				return this.m_Inclination;
			}
		}


		/// <summary> Creates a new SearchColumn with the given start and end points, direction and inclination.</summary>
		public SearchColumn(Vector3D start, Vector3D end, double direction, double inclination)
		{
			this.m_StartPoint = start;
			this.m_EndPoint = end;
			m_Direction = direction;
			m_Inclination = inclination;
		}

        /// <summary>
        /// Checks whether two search columns are equal.
        /// </summary>
        /// <param name="column">Search column to check with.</param>
        /// <returns> returns true if the objects are equal</returns>
        public bool Equals(SearchColumn column)
        {
            // Only the endpoints are compared, so two columns with the same points but a different
            // direction or inclination count as equal. This overload does not override
            // object.Equals or GetHashCode.
            return StartPoint.Equals(column.StartPoint) && EndPoint.Equals(column.EndPoint);            
        }
	}
}
