/*
 * Adds a 2D position to the CrackPoint widths. A crack polyline is a list of these.
 */
using System;
using GARTEBEX.Imaging.Model.Geometry;

namespace GARTEBEX.Imaging.Model
{
    public class CrackPoint2D : CrackPoint
    {
        public Pointf Point { get; set; }

        public CrackPoint2D()
        { }

        public CrackPoint2D(CrackPoint2D obj) { DeepCloneMembers(obj); }

        public CrackPoint2D(Pointf point, double width, double inputWidth) : base(width, inputWidth)
        {
            Point = point;
        }

        /// <summary>
        /// Any CrackPoint is accepted. The widths always copy, and Point copies only when the
        /// source is itself a CrackPoint2D, so a plain CrackPoint leaves Point unchanged.
        /// </summary>
        internal override void DeepCloneMembers(CrackPoint other)
        {
            if (other == null)
            {
                return;
            }
            base.DeepCloneMembers(other);
            var crackPoint = other as CrackPoint2D;
            if (crackPoint != null)
            {
                this.Point = crackPoint.Point;
            }
        }

        public override string ToString()
        {
            return string.Format("({0}, {1})", Math.Round(Point.X, 3), Math.Round(Point.Y, 3));
        }
    }
}
