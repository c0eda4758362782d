/*
 * Circle in space through three points, built as the circumcircle of their triangle. When any
 * plane it needs comes out undefined, every field is undefined, which IsUndefined reports.
 */
using System.Globalization;

namespace Brimeto.Rw.Core.VectorMath.Geometry
{
	public class Circle3D
	{
		private readonly Point3D center;

		private readonly Vector3D normalVector;

		private readonly double radius;

		public Point3D Center => center;

		public Vector3D NormalVector => normalVector;

		public double Radius => radius;

		public bool IsUndefined
		{
			get
			{
				if (!Center.IsUndefined && !NormalVector.IsUndefined)
				{
					return double.IsNaN(Radius);
				}
				return true;
			}
		}

		public Circle3D(Point3D pt1, Point3D pt2, Point3D pt3)
		{
			// Each bisector plane passes through an edge midpoint with that edge as its normal.
			// Their intersection line runs through the circumcentre perpendicular to the triangle,
			// so it meets the triangle's plane at the centre, and its direction is the circle's
			// normal.
			Plane3D plane = new Plane3D(pt1 + 0.5 * (pt2 - pt1), new Vector3D(pt1, pt2));
			Plane3D plane2 = new Plane3D(pt2 + 0.5 * (pt3 - pt2), new Vector3D(pt2, pt3));
			Plane3D plane3 = new Plane3D(pt1, pt2, pt3);
			if (plane.IsUndefined || plane2.IsUndefined || plane3.IsUndefined)
			{
				center = Point3D.Undefined;
				normalVector = Vector3D.Undefined;
				radius = double.NaN;
				return;
			}
			Line3D line3D = plane.Intersect(plane2);
			center = line3D.Intersect(plane3);
			normalVector = line3D.Direction.Normalize();
			radius = pt1.Distance(center);
		}

		public override string ToString()
		{
			if (!IsUndefined)
			{
				return string.Format(CultureInfo.InvariantCulture, "R={0}, C={1}, N={2}", Radius, Center, NormalVector);
			}
			return "IsUndefined";
		}
	}
}
