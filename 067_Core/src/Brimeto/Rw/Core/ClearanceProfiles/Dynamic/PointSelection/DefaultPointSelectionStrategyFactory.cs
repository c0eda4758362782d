namespace Brimeto.Rw.Core.ClearanceProfiles.Dynamic.PointSelection
{
    using System;

    using Brimeto.Rw.Core.VectorMath;

    /// <summary>
    /// Creates the point selection for each sample of a profile; each sample row holds the X and Y
    /// of one profile point, in profile order.
    /// </summary>
    public class DefaultPointSelectionStrategyFactory
    {
        private readonly double[][] profileSampleData;

        public DefaultPointSelectionStrategyFactory(double[][] profileSampleData)
        {
            this.profileSampleData = profileSampleData ?? throw new ArgumentNullException(nameof(profileSampleData));
        }

        /// <summary>
        /// The default selection for every sample.
        /// </summary>
        public virtual IPointSelectionStrategy Create(int index)
        {
            return new DefaultPointStrategy();
        }

        /// <summary>
        /// The sample's point (middle) with its neighbours before and after; at either end of the
        /// profile the missing neighbour is the sample's own point.
        /// </summary>
        protected void GetPoints(int index, out Point2D first, out Point2D middle, out Point2D last)
        {
            int count = this.profileSampleData.Length;
            first = ToPoint(this.profileSampleData[Math.Max(index - 1, 0)]);
            middle = ToPoint(this.profileSampleData[index]);
            last = ToPoint(this.profileSampleData[Math.Min(index + 1, count - 1)]);
        }

        private static Point2D ToPoint(double[] row)
        {
            return new Point2D(row[0], row[1]);
        }
    }
}
