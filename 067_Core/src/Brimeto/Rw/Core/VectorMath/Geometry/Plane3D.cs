using System;
using System.Globalization;

namespace Brimeto.Rw.Core.VectorMath.Geometry
{
	/// <summary>
	/// A plane through Point with the unit normal NormalVector. A zero normal or three points on one
	/// line make the plane undefined instead of throwing.
	/// </summary>
	public class Plane3D
	{
		private readonly Point3D point;

		private readonly Vector3D normalVector;

		public Point3D Point => point;

		public Vector3D NormalVector => normalVector;

		public Plane3D(Point3D point, Vector3D normal)
		{
			if (normal.SquaredLength() > 0.0 && !point.IsUndefined)
			{
				this.point = point;
				this.normalVector = normal.Normalize();
			}
			else
			{
				this.point = Point3D.Undefined;
				this.normalVector = Vector3D.Undefined;
			}
		}

		/// <summary>
		/// The plane through three points; the normal follows the right-hand rule from pt1 over
		/// pt2 to pt3.
		/// </summary>
		public Plane3D(Point3D pt1, Point3D pt2, Point3D pt3)
			: this(pt1, Vector3D.CrossProduct(new Vector3D(pt1, pt2), new Vector3D(pt1, pt3)))
		{
		}

		public bool IsUndefined => point.IsUndefined || normalVector.IsUndefined;

		/// <summary>
		/// Distance of p from the plane, positive on the side the normal points to.
		/// </summary>
		public double SignedDistance(Point3D p)
		{
			return Vector3D.DotProduct(new Vector3D(point, p), normalVector);
		}

		/// <summary>
		/// Where the line crosses the plane; undefined for a line parallel to it.
		/// </summary>
		public Point3D Intersect(Line3D line)
		{
			if (line == null || line.IsUndefined || IsUndefined)
			{
				return Point3D.Undefined;
			}
			double denominator = Vector3D.DotProduct(line.Direction, normalVector);
			if (Math.Abs(denominator) < 1e-15 * line.Direction.Length())
			{
				return Point3D.Undefined;
			}
			double t = Vector3D.DotProduct(new Vector3D(line.Point, point), normalVector) / denominator;
			return line.Point + (line.Direction * t);
		}

		/// <summary>
		/// The line two planes share; undefined for parallel planes.
		/// </summary>
		public Line3D Intersect(Plane3D other)
		{
			if (other == null || IsUndefined || other.IsUndefined)
			{
				return Line3D.Undefined;
			}
			Vector3D direction = Vector3D.CrossProduct(normalVector, other.normalVector);
			double squaredLength = direction.SquaredLength();
			if (squaredLength < 1e-24)
			{
				return Line3D.Undefined;
			}
			// The point on both planes closest to the origin: a combination of the two normals.
			double d1 = Vector3D.DotProduct((Vector3D)point, normalVector);
			double d2 = Vector3D.DotProduct((Vector3D)other.point, other.normalVector);
			Vector3D onBoth = (Vector3D.CrossProduct(other.normalVector, direction) * d1 + Vector3D.CrossProduct(direction, normalVector) * d2) / squaredLength;
			return new Line3D((Point3D)onBoth, direction);
		}

		public override string ToString()
		{
			if (!IsUndefined)
			{
				return string.Format(CultureInfo.InvariantCulture, "point={0}, normal={1}", Point, NormalVector);
			}
			return "IsUndefined";
		}
	}
}
