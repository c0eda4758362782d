using GARTEBEX.Imaging.Model;
using System.Collections.Generic;

namespace GARTEBEX.Imaging.Processor.Helpers
{
    /// <summary>
    /// A <see cref = "Crack" /> in two dimensions.
    /// </summary>
    public class Crack2DToMerge : Crack2D
    {
        /// <summary>
        /// Gets or sets the start shape grid X.
        /// </summary>
        /// <value>The start shape grid X.</value>
        public long Start_Grid_X
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the end shape grid X.
        /// </summary>
        /// <value>The end shape grid X.</value>
        public long End_Grid_X
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the start shape grid Y.
        /// </summary>
        /// <value>The start shape grid Y.</value>
        public long Start_Grid_Y
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the end shape grid Y.
        /// </summary>
        /// <value>The end shape grid Y.</value>
        public long End_Grid_Y
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the merged serial number.
        /// </summary>
        /// <value>The merged serial number.</value>
        public List<uint> MergedSerialNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Inverts the crack points
        /// </summary>
        public void Invert()
        {
            // Each point's width describes the segment to the next point. After reversing, each
            // width moves down one place, and the new last point has no following segment.
            base.CrackPoints.Reverse();

            //Demote the width since we're reversing from start point
            for (int i = 0; i < base.CrackPoints.Count - 1; i++)
            {
                base.CrackPoints[i].Width = base.CrackPoints[i + 1].Width;
                base.CrackPoints[i].InputWidth = base.CrackPoints[i + 1].InputWidth;
            }

            // This indexes Count - 1, so Invert must not be called on a crack with no points.
            base.CrackPoints[base.CrackPoints.Count - 1].Width = double.NaN;
            base.CrackPoints[base.CrackPoints.Count - 1].InputWidth = double.NaN;

            //Change start/end grid
            var tmpStart_Grid_X = this.Start_Grid_X;
            var tmpEnd_Grid_X = this.End_Grid_X;

            var tmpStart_Grid_Y = this.Start_Grid_Y;
            var tmpEnd_Grid_Y = this.End_Grid_Y;

            this.Start_Grid_X = tmpEnd_Grid_X;
            this.End_Grid_X = tmpStart_Grid_X;

            this.Start_Grid_Y = tmpEnd_Grid_Y;
            this.End_Grid_Y = tmpStart_Grid_Y;
        }
    }
}
