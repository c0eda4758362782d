using System;
using System.Globalization;
using System.Linq;

namespace Brimeto.Rw.Core.VectorMath
{
    /// <summary>
    /// A vector of any dimension.
    /// </summary>
    public sealed class Vector
    {
        private readonly double[] content;

        public Vector(double[] content)
        {
            // The array is cloned, so later changes to the caller's array do not reach this
            // vector. A null array throws here.
            this.content = (double[])content.Clone();
        }

        public double this[int index]
        {
            get { return this.content[index]; }
            // The setter changes this instance's components. The readonly modifier only fixes
            // which array is held.
            set { this.content[index] = value; }
        }

        public int Dimension() => this.content.Length;

        /// <summary>
        /// This returns a copy, so editing the result leaves the vector unchanged.
        /// </summary>
        public double[] ToArray() => (double[])this.content.Clone();

        /// <summary>
        /// The first three components as a Vector3D.
        /// </summary>
        public Vector3D ToVector3D()
        {
            if (this.content.Length < 3)
            {
                throw new InvalidOperationException("The vector has fewer than three components.");
            }
            // Components after the third are dropped.
            return new Vector3D(this.content[0], this.content[1], this.content[2]);
        }

        /// <summary>
        /// Zip stops at the shorter vector, so the result takes the smaller dimension. Example:
        /// (1,2,3) + (10,20) gives (11,22).
        /// </summary>
        public static Vector operator +(Vector a, Vector b) => new Vector(a.content.Zip(b.content, (x, y) => x + y).ToArray());

        public static Vector operator -(Vector a, Vector b) => new Vector(a.content.Zip(b.content, (x, y) => x - y).ToArray());

        public static Vector operator *(Vector a, double f) => new Vector(a.content.Select(x => x * f).ToArray());

        public static Vector operator *(double f, Vector a) => a * f;

        public override string ToString()
        {
            return "(" + string.Join(", ", this.content.Select(x => x.ToString(CultureInfo.InvariantCulture))) + ")";
        }
    }
}
