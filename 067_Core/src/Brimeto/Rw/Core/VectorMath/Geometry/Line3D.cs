/*
 * Infinite line in space through a point along a direction. A zero-length direction makes both
 * values undefined, and the other members compute their results from these two values.
 */
using System.Globalization;

namespace Brimeto.Rw.Core.VectorMath.Geometry
{
	public class Line3D
	{
		private readonly Point3D point;

		private readonly Vector3D direction;

		public static readonly Line3D Undefined = new Line3D(Point3D.Undefined, Vector3D.Undefined);

		public Point3D Point => point;

		public Vector3D Direction => direction;

		public Line3D(Point3D point, Vector3D direction)
		{
			// A zero direction cannot define a line, so both parts become undefined instead of
			// throwing.
			if (direction.SquaredLength() > 0.0)
			{
				this.point = point;
				this.direction = direction;
			}
			else
			{
				this.point = Point3D.Undefined;
				this.direction = Vector3D.Undefined;
			}
		}

		public Line3D(Point3D point1, Point3D point2)
			: this(point1, new Vector3D(point1, point2))
		{
		}

		public bool Contains(Point3D point)
		{
			// Without a limit, only points at exactly zero distance count as lying on the line.
			return Distance(point) <= 0.0;
		}

		/// <summary>
		/// The comparison is strict, so a limit of 0 never matches.
		/// </summary>
		public bool Contains(Point3D point, double accuracyLimit)
		{
			return Distance(point) < accuracyLimit;
		}

		public Point3D Intersect(Plane3D plane)
		{
			if (plane == null)
			{
				return Point3D.Undefined;
			}
			return plane.Intersect(this);
		}

		public double Distance(Point3D point)
		{
			return point.DistanceToLine(Direction, Point);
		}

		/// <summary>
		/// Signed distance of the point's projection from Point along Direction, which equals the
		/// dot product divided by |d|. For example, direction (2,0,0) and offset (3,4,0) give 6 / 4
		/// · 2 = 3.
		/// </summary>
		public double ProjectedDistance(Point3D point)
		{
			Vector3D vector3D = new Vector3D(Point, point);
			return vector3D.DotProduct(Direction) / Direction.SquaredLength() * Direction.Length();
		}

		/// <summary>
		/// Foot of the perpendicular at parameter t = d·(p − P)/|d|². With P at the origin, d
		/// (2,0,0) and p (3,4,0), t = 1.5 and the result is (3,0,0).
		/// </summary>
		public Point3D ClosestPoint(Point3D point)
		{
			double squaredLength = Direction.DotProduct(Direction);
			double footParameter = Direction.DotProduct(new Vector3D(Point, point)) / squaredLength;
			return Point + footParameter * Direction;
		}

		public bool IsUndefined
		{
			get
			{
				// Undefined when either the point or the direction is undefined.
				if (!Point.IsUndefined)
				{
					return Direction.IsUndefined;
				}
				return true;
			}
		}

		public override string ToString()
		{
			if (!IsUndefined)
			{
				return string.Format(CultureInfo.InvariantCulture, "point={0}, direction={1}", Point, Direction);
			}
			return "IsUndefined";
		}
	}
}
