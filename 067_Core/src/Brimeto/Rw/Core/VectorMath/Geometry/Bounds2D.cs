/*
 * Axis-aligned rectangle held as minimum and maximum coordinates, built from two corners, a point
 * sequence or two other boxes. Every constructor keeps Min ≤ Max, and since the struct is
 * read-only every change returns a new value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Brimeto.Rw.Core.VectorMath.Geometry
{
	public readonly struct Bounds2D
	{
		public readonly double MinX;

		public readonly double MinY;

		public readonly double MaxX;

		public readonly double MaxY;

		public Point2D Min => new Point2D(MinX, MinY);

		public Point2D Max => new Point2D(MaxX, MaxY);

		public double Width => MaxX - MinX;

		public double Height => MaxY - MinY;

		/// <summary>
		/// Area of the rectangle; zero for a box around a single point.
		/// </summary>
		public double Volume => Width * Height;

		/// <summary>
		/// Corners may come in any order because each axis is sorted, so (3,1) and (0,4) give x
		/// 0..3 and y 1..4.
		/// </summary>
		public Bounds2D(double x0, double y0, double x1, double y1)
		{
			if (x0 < x1)
			{
				MinX = x0;
				MaxX = x1;
			}
			else
			{
				MinX = x1;
				MaxX = x0;
			}
			if (y0 < y1)
			{
				MinY = y0;
				MaxY = y1;
			}
			else
			{
				MinY = y1;
				MaxY = y0;
			}
		}

		public Bounds2D(IEnumerable<Point2D> points)
		{
			if (points == null)
			{
				throw new ArgumentNullException("points");
			}
			// Infinite starting values let the first point set all four bounds; if MinX is still
			// +∞ afterwards, no point was seen.
			MinX = double.PositiveInfinity;
			MinY = double.PositiveInfinity;
			MaxX = double.NegativeInfinity;
			MaxY = double.NegativeInfinity;
			foreach (Point2D point in points)
			{
				MinX = Math.Min(MinX, point.X);
				MinY = Math.Min(MinY, point.Y);
				MaxX = Math.Max(MaxX, point.X);
				MaxY = Math.Max(MaxY, point.Y);
			}
			if (double.IsPositiveInfinity(MinX))
			{
				throw new ArgumentException("point list is empty");
			}
		}

		/// <summary>
		/// Union of the two boxes.
		/// </summary>
		public Bounds2D(Bounds2D bounds, Bounds2D other)
		{
			MinX = Math.Min(bounds.MinX, other.MinX);
			MinY = Math.Min(bounds.MinY, other.MinY);
			MaxX = Math.Max(bounds.MaxX, other.MaxX);
			MaxY = Math.Max(bounds.MaxY, other.MaxY);
		}

		public bool Contains(Point2D p)
		{
			return Contains(p.X, p.Y);
		}

		public bool DoesNotContain(Point2D p)
		{
			return DoesNotContain(p.X, p.Y);
		}

		public bool Contains(double x, double y)
		{
			// Points on the edges count as inside.
			if (MinX <= x && x <= MaxX && MinY <= y)
			{
				return y <= MaxY;
			}
			return false;
		}

		/// <summary>
		/// True exactly when a coordinate lies strictly outside, the opposite of Contains for
		/// ordinary numbers.
		/// </summary>
		public bool DoesNotContain(double x, double y)
		{
			if (x < MinX || MaxX < x || y < MinY)
			{
				return true;
			}
			return MaxY < y;
		}

		/// <summary>
		/// Grows every side by tolerance, so width and height each grow by twice that amount;
		/// negative values are rejected.
		/// </summary>
		public Bounds2D GetExtended(double tolerance)
		{
			if (tolerance < 0.0)
			{
				throw new ArgumentOutOfRangeException("tolerance");
			}
			return new Bounds2D(MinX - tolerance, MinY - tolerance, MaxX + tolerance, MaxY + tolerance);
		}

		public Bounds2D Including(Point2D point)
		{
			double x = point.X;
			double y = point.Y;
			double minX = Math.Min(x, MinX);
			double minY = Math.Min(y, MinY);
			double maxX = Math.Max(x, MaxX);
			double maxY = Math.Max(y, MaxY);
			return new Bounds2D(minX, minY, maxX, maxY);
		}

		/// <summary>
		/// A null sequence returns the box unchanged, and so does an empty one.
		/// </summary>
		public Bounds2D Including(IEnumerable<Point2D> points)
		{
			if (points == null)
			{
				return this;
			}
			double minX = MinX;
			double minY = MinY;
			double maxX = MaxX;
			double maxY = MaxY;
			foreach (Point2D point in points)
			{
				minX = Math.Min(minX, point.X);
				minY = Math.Min(minY, point.Y);
				maxX = Math.Max(maxX, point.X);
				maxY = Math.Max(maxY, point.Y);
			}
			return new Bounds2D(minX, minY, maxX, maxY);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "x = {0} .. {1}, w = {2} y = {3} .. {4}, h = {5}", MinX, MaxX, Width, MinY, MaxY, Height);
		}
	}
}
