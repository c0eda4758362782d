using System.Collections.Generic;
using Brimeto.Rw.Core.Track.Factory;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Devices.IMU.Merge
{
    /// <summary>
    /// A way of joining two IMU segments; the strategy decides what happens where they overlap.
    /// </summary>
    internal abstract class ImuMergeStrategy
    {
        protected abstract IEnumerable<TrackDataPoint> OverlapStrategy(ImuDataSegment src1, ImuDataSegment src2, ImuMergeSettings settings);

        /// <summary>
        /// The segment's points thinned to the target spline resolution.
        /// </summary>
        protected IEnumerable<TrackDataPoint> EnumerateReducedTrackData(ImuDataSegment src, ImuMergeSettings settings)
        {
            return src.Points.FilterMinDistance(p => p.GetPoint(), settings.TargetSplineResolution);
        }
    }
}
