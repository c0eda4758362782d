/*
 * Static helpers for infinite lines in the plane, each given by two points.
 */
using System;

namespace Brimeto.Rw.Core.VectorMath.Geometry
{
	public static class Line2D
	{
		/// <summary>
		/// Crossing of the infinite lines p1p2 and q1q2 by the determinant formula; exactly
		/// parallel lines give Point2D.Undefined. Example: (0,0)–(2,2) with (0,2)–(2,0) gives
		/// denominator −8 and the point (1,1).
		/// </summary>
		public static Point2D Intersect(Point2D p1, Point2D p2, Point2D q1, Point2D q2)
		{
			double x1 = p1.X;
			double y1 = p1.Y;
			double x2 = p2.X;
			double y2 = p2.Y;
			double x3 = q1.X;
			double y3 = q1.Y;
			double x4 = q2.X;
			double y4 = q2.Y;
			double denominator = (x1 - x2) * (y3 - y4) - (y1 - y2) * (x3 - x4);
			if (denominator.Equals(0.0))
			{
				return Point2D.Undefined;
			}
			double x = ((x1 * y2 - y1 * x2) * (x3 - x4) - (x1 - x2) * (x3 * y4 - y3 * x4)) / denominator;
			double y = ((x1 * y2 - y1 * x2) * (y3 - y4) - (y1 - y2) * (x3 * y4 - y3 * x4)) / denominator;
			return new Point2D(x, y);
		}

		/// <summary>
		/// Vector from the foot of p on line ab to p. For example, a (0,0), b (2,0) and p (1,3)
		/// give projection 0.5, foot (1,0) and result (0,3).
		/// </summary>
		public static Vector2D GetPerpendicularVector(Point2D a, Point2D b, Point2D p)
		{
			Vector2D vector2D = new Vector2D(a, b);
			double squaredLength = vector2D.SquaredLength();
			if (squaredLength <= 0.0)
			{
				throw new ArgumentException("a and b are the same");
			}
			double projection = ((p.X - a.X) * (b.X - a.X) + (p.Y - a.Y) * (b.Y - a.Y)) / squaredLength;
			return new Vector2D(a + projection * vector2D, p);
		}

		public static Point2D GetMiddlePoint(Point2D a, Point2D b)
		{
			return new Point2D(a.X + (b.X - a.X) / 2.0, a.Y + (b.Y - a.Y) / 2.0);
		}
	}
}
