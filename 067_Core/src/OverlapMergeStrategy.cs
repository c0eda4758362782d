/*
 * Merges two overlapping IMU segments. It passes on the reduced track data of the second segment
 * until a point comes within the target spline resolution, in 2D, of the point on the first
 * segment's start plane, and stops there.
 */
using System.Collections.Generic;

using Brimeto.Rw.Core.Devices.IMU.Merge;
using Brimeto.Rw.Core.Track.Factory;
using Brimeto.Rw.Core.VectorMath;
using Brimeto.Rw.Core.VectorMath.Geometry;

internal class OverlapMergeStrategy : ImuMergeStrategy
{
    protected override IEnumerable<TrackDataPoint> OverlapStrategy(ImuDataSegment src1, ImuDataSegment src2, ImuMergeSettings settings)
    {
        Plane3D startPlane1 = src1.StartPlane;

        double maxSqAllowedDist = settings.TargetSplineResolution * settings.TargetSplineResolution;
        Plane3D srcPlane1 = startPlane1;
        Point3D ptInPlane1 = srcPlane1.Point;

        foreach (TrackDataPoint track in this.EnumerateReducedTrackData(src2, settings))
        {
            Point3D ptInPlane2 = track.GetPoint();

            double ptSqDist = ptInPlane2.SquaredDistance2D(ptInPlane1);
            // Distances are compared squared: with a resolution of 0.5 the limit is 0.25, so a
            // point 0.4 from the start point ends the output.
            if (ptSqDist > maxSqAllowedDist)
            {
                if (ptSqDist <= 3.0 * 3.0)
                {
                    srcPlane1.SignedDistance(ptInPlane2);
                }

                yield return track;
            }
            else
            {
                yield break;
            }
        }
    }
}
