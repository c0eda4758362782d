// Stand-in for Brimeto.Vce.Geometry.Limits3D of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Geometry
{
    [Serializable]
    public struct Limits3D : Brimeto.Vce.Logging.IPickAperature
    {
        public Point3D ptMin;
        public Point3D ptMax;

        public Limits3D(Point3D min, Point3D max) { ptMin = min; ptMax = max; }

        /// <summary>An empty box that grows as limits are added to it.</summary>
        public Limits3D(bool empty) { ptMin = Point3D.Undefined; ptMax = Point3D.Undefined; }

        public void ExpandToLimits(Limits3D other)
        {
            if (!other.IsValid) return;
            Add(other.ptMin);
            Add(other.ptMax);
        }

        public void ExpandToLimits(ref Limits3D other) => ExpandToLimits(other);

        /// <summary>Grows the box to hold the point.</summary>
        public void ExpandToPoint(Point3D p) => Add(p);

        public bool IsValid => !double.IsNaN(ptMin.X) && !double.IsNaN(ptMax.X);
        public double Width => ptMax.X - ptMin.X;
        public double Height => ptMax.Y - ptMin.Y;
        public Point3D Center => Point3D.MidPoint(ptMin, ptMax);

        public static Limits3D Empty => new Limits3D(Point3D.Undefined, Point3D.Undefined);

        /// <summary>Grows the box to hold the point.</summary>
        public void Add(Point3D p)
        {
            if (!IsValid) { ptMin = p; ptMax = p; return; }
            ptMin = new Point3D(Math.Min(ptMin.X, p.X), Math.Min(ptMin.Y, p.Y), MinNaN(ptMin.Z, p.Z));
            ptMax = new Point3D(Math.Max(ptMax.X, p.X), Math.Max(ptMax.Y, p.Y), MaxNaN(ptMax.Z, p.Z));
        }

        public bool Contains(Point3D p) => IsValid && p.X >= ptMin.X && p.X <= ptMax.X && p.Y >= ptMin.Y && p.Y <= ptMax.Y;

        private static double MinNaN(double a, double b) => double.IsNaN(a) ? b : double.IsNaN(b) ? a : Math.Min(a, b);
        private static double MaxNaN(double a, double b) => double.IsNaN(a) ? b : double.IsNaN(b) ? a : Math.Max(a, b);

        /// <summary>The box's four corners in the plane of its lower elevation, counter-clockwise from the lower left.</summary>
        public Point3D[] Vertices => new[]
        {
            new Point3D(ptMin.X, ptMin.Y, ptMin.Z), new Point3D(ptMax.X, ptMin.Y, ptMin.Z),
            new Point3D(ptMax.X, ptMax.Y, ptMin.Z), new Point3D(ptMin.X, ptMax.Y, ptMin.Z),
        };

        public object Clone() => new Limits3D(ptMin, ptMax);

        /// <summary>Empties the limits (they grow again from the next point added).</summary>
        public void Initialize()
        {
            ptMin = Point3D.Undefined;
            ptMax = Point3D.Undefined;
        }

        /// <summary>Whether the point lies within the limits in plan (and in height when asked).</summary>
        public bool IsPointInside(ref Point3D p, bool use3D) =>
            Contains(p) && (!use3D || (p.Z >= ptMin.Z && p.Z <= ptMax.Z));

        /// <summary>How other limits lie against these in plan: apart, overlapping, inside these or holding these.</summary>
        public IntersectXYEnum LimitsInLimits(ref Limits3D other, bool use3D)
        {
            if (!IsValid || !other.IsValid)
                return IntersectXYEnum.none;
            if (other.ptMax.X < ptMin.X || other.ptMin.X > ptMax.X || other.ptMax.Y < ptMin.Y || other.ptMin.Y > ptMax.Y)
                return IntersectXYEnum.none;
            if (use3D && (other.ptMax.Z < ptMin.Z || other.ptMin.Z > ptMax.Z))
                return IntersectXYEnum.none;
            if (other.ptMin.X >= ptMin.X && other.ptMax.X <= ptMax.X && other.ptMin.Y >= ptMin.Y && other.ptMax.Y <= ptMax.Y)
                return IntersectXYEnum.inside;
            if (ptMin.X >= other.ptMin.X && ptMax.X <= other.ptMax.X && ptMin.Y >= other.ptMin.Y && ptMax.Y <= other.ptMax.Y)
                return IntersectXYEnum.contains;
            return IntersectXYEnum.overlap;
        }
        public void ExpandToPoint(ref Point3D p) => Add(p);

        /// <summary>Whether the other limits lie wholly inside these in plan (and in height when asked).</summary>
        public bool IsLimitsInside(ref Limits3D other, bool use3D)
            => LimitsInLimits(ref other, use3D) == IntersectXYEnum.inside && (!use3D || (other.ptMin.Z >= ptMin.Z && other.ptMax.Z <= ptMax.Z));

        /// <summary>The box of two corners given by reference.</summary>
        public Limits3D(ref Point3D min, ref Point3D max) { ptMin = min; ptMax = max; }

        /// <summary>The lower corner.</summary>
        public Point3D Min => ptMin;
    }
}
