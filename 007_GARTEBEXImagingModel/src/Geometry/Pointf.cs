/*
 * A mutable 2D float point with value equality, distance helpers and component-wise arithmetic;
 * each operator returns a new Pointf and leaves its operands unchanged.
 */
using System;

namespace GARTEBEX.Imaging.Model.Geometry
{
    public class Pointf
    {
        public float X { get; set; }
        public float Y { get; set; }

        public Pointf(float x, float y)
        {
            X = x;
            Y = y;
        }

        public override bool Equals(object obj)
        {
            if (obj != null) {
                // float.Epsilon is the smallest positive float, so these tests pass only when each
                // difference is exactly zero.
                if (obj is Pointf other) return (Math.Abs(other.X - X) < float.Epsilon) && (Math.Abs(other.Y - Y) < float.Epsilon);
            }
            // Reached for null or a non-Pointf, where reference equality gives false.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Zero is normalised so that 0 and -0, which compare equal, share a hash code.
            unchecked { return ((X == 0f ? 0f : X).GetHashCode() * 397) ^ (Y == 0f ? 0f : Y).GetHashCode(); }
        }

        /// <summary>
        /// Compute the Euclidian distance.
        /// </summary>
        public static double Length(Pointf p1, Pointf p2)
        {
            return Math.Sqrt(Length2(p1, p2));
        }

        /// <summary>
        /// Compute the squared Euclidian distance.
        /// </summary>
        public static double Length2(Pointf p1, Pointf p2)
        {
            // Differences and squares are taken in float and only the sum is widened to double;
            // for (3,4) and (0,0) this gives 25, and Length gives 5.
            var x = p1.X - p2.X;
            var y = p1.Y - p2.Y;
            return (x * x) + (y * y);
        }

        public static Pointf operator +(Pointf p1, Pointf p2)
        {
            return new Pointf(p1.X + p2.X, p1.Y + p2.Y);
        }

        public static Pointf operator -(Pointf p1, Pointf p2)
        {
            return new Pointf(p1.X - p2.X, p1.Y - p2.Y);
        }

        public static Pointf operator *(float a, Pointf p)
        {
            return new Pointf(a * p.X, a * p.Y);
        }

        public static Pointf operator *(Pointf p, float a)
        {
            return new Pointf(a * p.X, a * p.Y);
        }

        public static Pointf operator /(Pointf p, float a)
        {
            // Float division by zero yields infinity or NaN rather than throwing.
            return new Pointf(p.X / a, p.Y / a);
        }
    }
}
