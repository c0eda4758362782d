/*
 * Merges an up and a down IMU travel over the same track into one B-spline track. Each travel's
 * data points are pulled toward the other travel's IMU track by a weighted average, giving one
 * B-spline per travel. The down spline is then sampled every 0.2 of station, and each sample is
 * averaged with its projection onto the up spline. The resulting track data points feed both a
 * local B-spline track and a chainage line that takes its stations from the up travel. The whole
 * result is built in the constructor and exposed read-only.
 */
namespace Brimeto.Rw.Core.Devices.IMU.Merge
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Brimeto.Rw.Core.Projections;

    using Brimeto.Rw.Core.Devices.IMU.Processing;
    using Brimeto.Rw.Core.Interpolation.Parametric;
    using Brimeto.Rw.Core.Track;
    using Brimeto.Rw.Core.Track.Chainage;
    using Brimeto.Rw.Core.Track.Factory;
    using Brimeto.Rw.Core.Track.Geometry;
    using Brimeto.Rw.Core.VectorMath;

    /// <Summary>
    /// Merger for combining Up and Down IMU data.
    /// </Summary>
    public class ImuMergeUpDown
    {
        BSplineTrack combinedTrack;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImuMergeUpDown"/> class.
        /// </summary>
        /// <param name="up">Up travel data.</param>
        /// <param name="down">Down travel data.</param>
        /// <param name="refGauge">Gauge.</param>
        /// <param name="baseCant">Base cant.</param>
        public ImuMergeUpDown(IMUDataProcessor up, IMUDataProcessor down, double refGauge, double baseCant)
        {
            if (up == null || down == null)
            {
                throw new ArgumentNullException();
            }

            // Each travel is weighted against the opposite travel's IMU track, so up positions are
            // projected onto the down track and vice versa.
            BSpline upTrack = new BSpline(this.GeneratePoints(up.Data, down.IMUTrack));
            BSpline downTrack = new BSpline(this.GeneratePoints(down.Data, up.IMUTrack));

            // The point sequences are generated lazily; ToList runs the averaging once so the list
            // can go to the local track and be enumerated again for the chainage line.
            List<TrackDataPoint> averaged = this.GenerateTrackDataPoints(upTrack, downTrack).ToList();

            LocalBSplineTrack localBSplineTrack = new LocalBSplineTrack(averaged, BSplineTrackSource.IMUTrajectory, refGauge, baseCant);

            // Begin and end stations come from the up travel only; the down travel's stations are
            // not used.
            ChainageLine chainageLine = new ChainageLine(averaged.Select(a => a.GetPoint()), up.IMUTrack.InternalBeginStation, up.IMUTrack.InternalEndStation);

            CombinedTrack = new BSplineTrack(localBSplineTrack, chainageLine);
        }

        /// <summary>
        /// Merged track.
        /// </summary>
        public BSplineTrack CombinedTrack
        {
            get
            {
                return this.combinedTrack;
            }

            private set
            {
                this.combinedTrack = value;
            }
        }

        /// <summary>
        /// Generate track data points.
        /// </summary>
        /// <param name="firstSpline">Spline A.</param>
        /// <param name="secondSpline">Spline B.</param>
        /// <returns>Track data points.</returns>
        private IEnumerable<TrackDataPoint> GenerateTrackDataPoints(BSpline firstSpline, BSpline secondSpline)
        {
            // The first spline is the projection target and the second is sampled, so with the
            // constructor's call the down spline is sampled and projected onto the up spline.
            BSplineProjection bProjection = BSplineProjection.CreateProjection(firstSpline, true);

            for (double station = 0.0; station < secondSpline.Length(); station += 0.2)
            {
                var bPoint = secondSpline.EvaluateAtStation(station, 0.0, secondSpline.Length());
                var projResult = bProjection.Project(bPoint);

                var finalPoint = 0.5 * (projResult.OriginalPoint + projResult.PointOnSpline);

                double distance = projResult.Distance;
                // The arcsine of the height difference over the projection distance is the tilt of
                // the line between the two points: 0.01 over 1.435 gives about 0.00697 rad. A zero
                // distance makes this 0/0, which is NaN.
                double angle = Math.Asin((bPoint.Z - projResult.PointOnSpline.Z) / distance);

                yield return new TrackDataPoint(
                    finalPoint.X,
                    finalPoint.Y,
                    finalPoint.Z,
                    angle,
                    distance,
                    Side.Left,
                    Side.Left);
            }
        }

        /// <summary>
        /// Generate points from trolley data.
        /// </summary>
        /// <param name="trolleyPoints">Trolley IMU Data.</param>
        /// <param name="imuTrack">IMU Track Geometry.</param>
        /// <returns>Individual IMU 3D points.</returns>
        private IEnumerable<Point3D> GeneratePoints(List<TrolleyIMUDataPoint> trolleyPoints, IMUTrack imuTrack)
        {
            // Starting at double.MinValue makes the first point always pass the 0.2 spacing test;
            // an empty list makes First throw InvalidOperationException.
            double previousOdo = double.MinValue;

            double beginOdo = trolleyPoints.First().ModifiedOdometer;
            double endOdo = trolleyPoints.Last().ModifiedOdometer;
            double nominalSpeed = Math.Sqrt(trolleyPoints.Last().TimeStamp - trolleyPoints.First().TimeStamp) * 0.008377;

            foreach (TrolleyIMUDataPoint trolleyData in trolleyPoints)
            {
                // Skips points at most 0.2 beyond the last handled odometer value, and also points
                // whose odometer runs backwards.
                if ((trolleyData.ModifiedOdometer - previousOdo) <= 0.2)
                {
                    continue;
                }

                ITrackProjectionResult projectResult;

                if (!imuTrack.TryProject(true, trolleyData.Position, true, out projectResult))
                {
                    // A point that cannot be projected is dropped but still advances previousOdo,
                    // so the spacing is counted from it.
                    previousOdo = trolleyData.ModifiedOdometer;

                    continue;
                }

                double ddx = beginOdo - trolleyData.ModifiedOdometer;

                // sigma2 is a parabola in the odometer that is zero at both ends: with begin 0 and
                // end 100 it is 0 at 0 and 100, and at 50 it is nominalSpeed/2 × (-25 + 50) = 12.5
                // × nominalSpeed. sigma is linear, running from nominalSpeed/2 at the begin to
                // -nominalSpeed/2 at the end and passing zero at 50.
                var sigma2 = nominalSpeed / 2 * (1 / (beginOdo - endOdo) * ddx * ddx - ddx);
                var sigma = nominalSpeed / (endOdo - beginOdo) * ddx + nominalSpeed / 2;

                var finalSigma = 
                    Math.Sqrt(
                        sigma2 * sigma2 + 
                        projectResult.Gauge * trolleyData.Gauge * sigma * sigma +
                        projectResult.DirectionRight.SquaredLength() * 2.5e-07);

                // w1 is infinite where sigma2 is zero, so at the run ends the trolley position
                // is used directly.
                double w1 = 1.0 / (sigma2 * sigma2);
                double w2 = 1.0 / (finalSigma * finalSigma);

                if (double.IsInfinity(w1))
                {
                    yield return trolleyData.Position;

                    previousOdo = trolleyData.ModifiedOdometer;

                    continue;
                }

                // Inverse-variance weighting: the trolley position weighs 1/sigma2² and the inner
                // edge of the right rail from the other track weighs 1/finalSigma². Near the run
                // ends w1 grows without bound and the trolley position dominates. At the midpoint
                // sigma is zero, so finalSigma differs from sigma2 only by the direction term.
                var finalPoint = (w1 * trolleyData.Position + w2 * projectResult.RightRailAtInnerEdge) / (w1 + w2);

                yield return finalPoint;

                previousOdo = trolleyData.ModifiedOdometer;
            }
        }
    }
}
