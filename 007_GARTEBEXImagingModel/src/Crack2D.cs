/*
 * Models one crack as a polyline of CrackPoint2D vertices, each carrying a detected width and
 * possibly a user-entered width. The width, length and midpoint properties recompute from
 * CrackPoints on every read, so they follow the current list. The private fields only keep the
 * last result. Widths go through RoundCrackWidth, which snaps them to 0.05 steps, and MidPoint
 * builds on the rounded Length. Copying goes through DeepCloneMembers, which the copy constructor
 * calls and which derived types can extend because it is virtual.
 */
using System;
using System.Collections.Generic;
using GARTEBEX.Imaging.Model.Geometry;

namespace GARTEBEX.Imaging.Model
{
    /// <summary>
    /// Crack data stored in the Image
    /// </summary>    
    public class Crack2D
    {
        /// <summary>
        /// Each cache field is written by its property getter just before it is returned and is not
        /// read anywhere else in this class.
        /// </summary>
        private double _averageWidth;
        private double _maximumWidth;
        private double _minimumWidth;
        private double _length;
        private Point3D _midPoint;
        public bool IsUserDefined { get; set; }
        public List<CrackPoint2D> CrackPoints { get; set; }
        public Point[] Path { get; set; }
        public uint SerialNumber { get; set; }
        public string Name { get; set; }
        public Crack2D() { }
        /// <summary>
        /// A null source leaves every member at its default, including a null CrackPoints list.
        /// </summary>
        public Crack2D(Crack2D obj) { DeepCloneMembers(obj); }
        public Crack2D(List<CrackPoint2D> crackPoints)
        {
            // This copies the list but not the points, so both lists refer to the same
            // CrackPoint2D objects.
            CrackPoints = new List<CrackPoint2D>();
            foreach (var point in crackPoints)
            {
                CrackPoints.Add(point);
            }
        }


        /// <summary>
        /// Calculate the average width of the single crack
        /// </summary>
        public double AverageWidth
        {
            get
            {
                this._averageWidth = this.CalcAverageWidth();
                return this._averageWidth;
            }
        }

        /// <summary>
        /// Calculate the maximum width of the single crack
        /// </summary>
        public double MaximumWidth
        {
            get
            {
                this._maximumWidth = this.CalcMaximumWidth();
                return this._maximumWidth;
            }
        }

        /// <summary>
        /// Calculate the minimum width of the single crack
        /// </summary>
        public double MinimumWidth
        {
            get
            {
                this._minimumWidth = this.CalcMinimumWidth();
                return this._minimumWidth;
            }
        }

        /// <summary>
        /// Calculate the mid point of the single crack
        /// </summary>
        public Point3D MidPoint
        {
            get
            {
                this._midPoint = this.CalcMidPoint();
                return this._midPoint;
            }
        }

        /// <summary>
        /// Calculate the length of the single crack
        /// </summary>
        public double Length
        {
            get
            {
                this._length = this.CalcLength();
                return this._length;
            }
        }

        /// <summary>
        /// Get start point of the polyline representing the crack
        /// </summary>
        /// <returns>start point of crack</returns>
        public CrackPoint2D GetStartPoint()
        {
            // On an empty list the List indexer throws. GetEndPoint behaves the same way.
            return CrackPoints[0];
        }

        /// <summary>
        /// Calculate the end point of the polyline representing the crack
        /// </summary>
        /// <returns>end point of crack</returns>
        public CrackPoint2D GetEndPoint()
        {
            return CrackPoints[CrackPoints.Count - 1];
        }

        /// <summary>
        /// Calculate the length of the polyline representing the single crack
        /// </summary>
        /// <returns>length of crack</returns>
        public double GetLength()
        {
            // Unlike Length, this result is not rounded and reads the Pointf values directly.
            // Example: (0,0), (3,4), (3,10) gives 5 + 6 = 11.
            double tmpLength = 0.0;
            if (CrackPoints.Count < 2)
            {
                return tmpLength;
            }

            for (int i = 0; i < CrackPoints.Count - 1; i++)
            {
                Pointf pt0 = CrackPoints[i].Point;
                Pointf pt1 = CrackPoints[i + 1].Point;
                double distance = Math.Sqrt(Math.Pow(pt1.X - pt0.X, 2)
                    + Math.Pow(pt1.Y - pt0.Y, 2));
                tmpLength += distance;
            }
            return tmpLength;
        }

        /// <summary>
        /// Points are added by reference, so a clone shares its CrackPoint2D objects with the
        /// source. A null CrackPoints, or a null or empty Path, in the source leaves this
        /// instance's own value untouched.
        /// </summary>
        internal virtual void DeepCloneMembers(Crack2D other)
        {
            if (other == null)
            {
                return;
            }

            if (other.CrackPoints != null)
            {
                CrackPoints = new List<CrackPoint2D>();
                foreach (var point in other.CrackPoints)
                {
                    CrackPoints.Add(point);
                }
            }
            if (other.Path != null && other.Path.Length > 0)
            {
                this.Path = new Point[other.Path.Length];
                for (int i = 0; i < other.Path.Length; i++)
                {
                    this.Path[i] = other.Path[i];
                }
            }

            this.SerialNumber = other.SerialNumber;
            this.IsUserDefined = other.IsUserDefined;
            this.Name = other.Name;
        }

        /// <summary>
        /// Computes a length-weighted mean in which each segment contributes its start vertex's
        /// width, rounded first, times the segment length. Example: segments of length 2 and 6
        /// starting at widths 0.1 and 0.3 give (0.2 + 1.8) / 8 = 0.25. The last vertex's width
        /// never contributes.
        /// </summary>
        private double CalcAverageWidth()
        {
            double length = 0.0;
            double width = 0.0;

            for (int index = 1; index < CrackPoints.Count; ++index)
            {
                Point3D prevPoint = new Point3D(CrackPoints[index - 1].Point.X, CrackPoints[index - 1].Point.Y, 0.0);
                Point3D point = new Point3D(CrackPoints[index].Point.X, CrackPoints[index].Point.Y, 0.0);
                Vector3D vector = new Vector3D(prevPoint, point);

                double subLength = vector.Length;
                length += subLength;

                // A non-NaN InputWidth overrides the detected Width for that vertex. The getters
                // have already turned negative values into 0.
                if (!double.IsNaN(CrackPoints[index - 1].InputWidth))
                {
                    width += (RoundCrackWidth(CrackPoints[index - 1].InputWidth)) * subLength;
                }
                else
                {
                    width += (RoundCrackWidth(CrackPoints[index - 1].Width)) * subLength;
                }
            }

            // With fewer than two points, or only zero-length segments, this divides 0 by 0.
            return RoundCrackWidth(width / length);
        }

        /// <summary>
        /// Only segment start vertices are read. A vertex whose chosen width is NaN is skipped
        /// because the comparison is false. If no width is found, max stays 0 and rounds up to
        /// 0.05.
        /// </summary>
        private double CalcMaximumWidth()
        {
            double max = 0.0;

            for (int index = 1; index < CrackPoints.Count; ++index)
            {
                if (!double.IsNaN(CrackPoints[index - 1].InputWidth))
                {
                    if (max < CrackPoints[index - 1].InputWidth)
                    {
                        max = CrackPoints[index - 1].InputWidth;
                    }
                }
                else
                {
                    if (max < CrackPoints[index - 1].Width)
                    {
                        max = CrackPoints[index - 1].Width;
                    }
                }
            }
            return RoundCrackWidth(max);
        }

        private double CalcMinimumWidth()
        {
            // Starting at double.MaxValue lets the first readable width replace it. NaN widths are
            // skipped just as in CalcMaximumWidth.
            double min = double.MaxValue;
            for (int i = 1; i < CrackPoints.Count; i++)
            {
                if (!double.IsNaN(CrackPoints[i - 1].InputWidth))
                {
                    if (min > CrackPoints[i - 1].InputWidth)
                    {
                        min = CrackPoints[i - 1].InputWidth;
                    }
                }
                else
                {
                    if (min > CrackPoints[i - 1].Width)
                    {
                        min = CrackPoints[i - 1].Width;
                    }
                }
            }
            return RoundCrackWidth(min);
        }

        /// <summary>
        /// Sums the segment lengths in the z = 0 plane and rounds to three decimals. This rounded
        /// value is what MidPoint halves.
        /// </summary>
        private double CalcLength()
        {
            double length = 0.0;
            for (int index = 1; index < CrackPoints.Count; ++index)
            {
                Point3D point1 = new Point3D(CrackPoints[index - 1].Point.X, CrackPoints[index - 1].Point.Y, 0.0);
                Point3D point2 = new Point3D(CrackPoints[index].Point.X, CrackPoints[index].Point.Y, 0.0);
                Vector3D vector = new Vector3D(point1, point2);
                length += vector.Length;
            }

            return Math.Round(length, 3);
        }

        /// <summary>
        /// Walks the segments until the running length passes half of Length, then interpolates
        /// inside that segment. With fewer than two points, or when no segment pushes the total
        /// past half (all zero length), the origin is returned.
        /// </summary>
        private Point3D CalcMidPoint()
        {
            Point3D midPoint = new Point3D(0.0, 0.0, 0.0);
            double halfLength = Length * 0.5;
            double currentLength = 0.0;

            for (int index = 1; index < CrackPoints.Count; ++index)
            {
                Point3D prevPoint = new Point3D(CrackPoints[index - 1].Point.X, CrackPoints[index - 1].Point.Y, 0.0);
                Point3D point = new Point3D(CrackPoints[index].Point.X, CrackPoints[index].Point.Y, 0.0);
                Vector3D vector = new Vector3D(prevPoint, point);

                currentLength += vector.Length;
                if (currentLength > halfLength)
                {
                    // The overshoot is measured back from the segment end, so the ratio forward
                    // from prevPoint is its complement. Example: a segment 0 to 10 with half
                    // length 3 gives ratio 0.3, so the result is 3.
                    double lengthRatio = 1.0 - (currentLength - halfLength) / vector.Length;
                    midPoint = prevPoint + vector * lengthRatio;
                    break;
                }
            }
            return midPoint;
        }

        /// <summary>
        /// Round up the crack width.
        /// </summary>
        /// <param name="widthMillimeter">The crack width  [milimeter]</param>
        /// <param name="resolution">rounding unit  [milimeter]</param>
        /// <returns>The rounded-up crack width.  0.1 -> 0.05</returns>
        public double RoundCrackWidth(double widthMillimeter, double resolution = 0.05)
        {
            int resolutionCount = (int)Math.Round(widthMillimeter / resolution, MidpointRounding.AwayFromZero);
            if (resolutionCount < 1)
            {
                resolutionCount = 1;
            }
            return resolutionCount * resolution;
        }
    }
}
