using System;

namespace Brimeto.Rw.Core.VectorMath.Geometry
{
	public static class Line2D
	{
		public static Point2D Intersect(Point2D p1, Point2D p2, Point2D q1, Point2D q2)
		{
			double num = p1.X;
			double num2 = p1.Y;
			double num3 = p2.X;
			double num4 = p2.Y;
			double num5 = q1.X;
			double num6 = q1.Y;
			double num7 = q2.X;
			double num8 = q2.Y;
			// Determinant of the two infinite lines; exactly zero means parallel or degenerate
			// input and gives Undefined, while nearly parallel lines can return very distant
			// points.
			double num9 = (num - num3) * (num6 - num8) - (num2 - num4) * (num5 - num7);
			if (num9.Equals(0.0))
			{
				return Point2D.Undefined;
			}
			double x = ((num * num4 - num2 * num3) * (num5 - num7) - (num - num3) * (num5 * num8 - num6 * num7)) / num9;
			double y = ((num * num4 - num2 * num3) * (num6 - num8) - (num2 - num4) * (num5 * num8 - num6 * num7)) / num9;
			return new Point2D(x, y);
		}

		public static Vector2D GetPerpendicularVector(Point2D a, Point2D b, Point2D p)
		{
			Vector2D vector2D = new Vector2D(a, b);
			double num = vector2D.SquaredLength();
			if (num <= 0.0)
			{
				throw new ArgumentException("a and b are the same");
			}
			// Projection parameter of p along a→b; the returned vector runs from the foot of the
			// perpendicular to p.
			double num2 = ((p.X - a.X) * (b.X - a.X) + (p.Y - a.Y) * (b.Y - a.Y)) / num;
			return new Vector2D(a + num2 * vector2D, p);
		}

		public static Point2D GetMiddlePoint(Point2D a, Point2D b)
		{
			return new Point2D(a.X + (b.X - a.X) / 2.0, a.Y + (b.Y - a.Y) / 2.0);
		}
	}
}
