using System;

namespace ExportLayout
{
    /// <summary>
    /// Represents a coordinates(x, y) of a point in floating-point that is double
    /// </summary>
    public class PointD : IComparable
    {
        /// <summary>
        /// Ids come from a counter shared by every point. GetRotatedPoint and the constructor both
        /// draw new ids.
        /// </summary>
        private static int _count;
        private int _id;

        /// <summary>
        /// Gets or sets x coordinate
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Gets or sets y coordinate
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Gets human-readable text of the point, includs name and two doubles for the x and y cooardinates
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("{0} ({1}, {2})", Name, X, Y);
        }

        public string Name { get { return string.Format("P{0}", _id); } }

        /// <summary>
        /// Instantiates an object of PointD
        /// </summary>
        /// <param name="x">x coordinate</param>
        /// <param name="y">y coordinate</param>
        public PointD(double x, double y)
        {
            X = x;
            Y = y;

            _id = _count;
            _count += 1;
        }

        /// <summary>
        /// Rotates this point around the target point by specified angle
        /// </summary>
        /// <param name="center">The point that rototing center</param>
        /// <param name="angle">The angle around rotation center</param>
        public void RotateBy(PointD center, double angle)
        {
            // Rotates in place, counterclockwise for a positive angle in radians. Example: (1,0)
            // about (0,0) by PI/2 becomes (0,1), up to rounding. An Edge already holding this
            // point sees the move but does not reorder its ends or update TopY and BottomX.
            var vx = X - center.X;
            var vy = Y - center.Y;
            var newX = vx * Math.Cos(angle) - vy * Math.Sin(angle);
            var newY = vx * Math.Sin(angle) + vy * Math.Cos(angle);
            X = center.X + newX;
            Y = center.Y + newY;
        }

        /// <summary>
        /// Gets rotated point around the center by the angle
        /// </summary>
        /// <param name="center">The point of rotation center</param>
        /// <param name="angle">Angle to rotate</param>
        /// <returns>The new point created from the rotation</returns>
        public PointD GetRotatedPoint(PointD center, double angle)
        {
            // Same formula as RotateBy, but it leaves this point unchanged and returns a new point
            // with a new name.
            var vx = X - center.X;
            var vy = Y - center.Y;
            var newX = vx * Math.Cos(angle) - vy * Math.Sin(angle);
            var newY = vx * Math.Sin(angle) + vy * Math.Cos(angle);
            return new PointD(center.X + newX, center.Y + newY);
        }

        /// <summary>
        /// Gets the distance between this point and the specified point
        /// </summary>
        /// <param name="another">The target distance get to</param>
        /// <returns>The distance value between this and the specified point</returns>
        public double GetDistanceTo(PointD another)
        {
            var vx = X - another.X;
            var vy = Y - another.Y;
            return Math.Sqrt(vx * vx + vy * vy);
        }

        /// <summary>
        /// Checks whether this point is almost equal to the specified point. The points are almost same if the distance between them is very short.
        /// </summary>
        /// <param name="another">The target compare to</param>
        /// <returns>true if this and the specified point is almost equal to each and other</returns>
        public bool IsEqualTo(PointD another)
        {
            // The equality test runs on the distance, so both axes together must fall within the
            // double tolerance.
            return GetDistanceTo(another).IsEqualTo(0);
        }

        /// <summary>
        /// Compares with another and gets result of which one is larger
        /// </summary>
        /// <param name="obj">The target to compare with</param>
        /// <returns>ositive integer if this point is greater the specified than point or The x coordinate if this point and the specied point is in the same line. Zero if this and specied points are almost equal, Otherwise, negative integer.</returns>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (!(obj is PointD))
            {
                throw new ArgumentException("argument must be of type PointD");
            }

            var another = obj as PointD;
            // Orders by Y, then by X. Points within tolerance compare as zero even when a third
            // point would order them apart. Example: (3,1) against (2,1) returns a positive value.
            if (this.IsEqualTo(another)) return 0;

            if (Y.IsEqualTo(another.Y)) return X.CompareTo(another.X);

            return Y.CompareTo(another.Y);
        }
    }
}
