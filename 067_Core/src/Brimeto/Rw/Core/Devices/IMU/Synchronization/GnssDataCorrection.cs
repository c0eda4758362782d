/*
 * Shifts IMU data positions by blending offset vectors tied to consecutive reference points.
 * CorrectPositions walks the reference points in order and hands each start point to
 * CorrectIMUpositions. That method finds an end point, picks the matching range of data points,
 * and interpolates between the start and end states by modified odometer. It then adds the result
 * to each position, weighted by a factor. The factor is reset in CorrectPositions and carried from
 * one segment to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Devices.IMU.Synchronization
{
    public class GnssDataCorrection
    {
        /// <summary>
        /// Weight on each added correction. It starts at 1.0 per run and is nudged by odometer
        /// progress in CorrectIMUpositions.
        /// </summary>
        private double positionScaleFactor;
        private int i_start;
        /// <summary>
        /// Indexed in parallel with usedReferencePoints: state k belongs to reference point k, and
        /// its components 0 to 2 are the offset added to positions.
        /// </summary>
        private readonly List<Vector> states;
        private readonly Processing.DistantReferencePoint[] usedReferencePoints;
        private readonly Func<bool> reportProgress;

        public GnssDataCorrection(IEnumerable<Vector> states, Processing.DistantReferencePoint[] usedReferencePoints, 
            Func<bool> reportProgress)
        {
            this.states = states.ToList();
            this.usedReferencePoints = usedReferencePoints;
            this.reportProgress = reportProgress;
        }

        /// <summary>
        /// Static method to correct the GNSS data
        /// </summary>
        /// <param name="usedReferencePoints">Reference points used for the correction</param>
        /// <param name="data">IMU post process data to be corrected</param>
        public static void CorrectData(IEnumerable<Vector> states, 
            Processing.DistantReferencePoint[] usedReferencePoints, IEnumerable<TrolleyIMUDataPoint> data, 
            Func<bool> reportProgress)
        {
            var correction = new GnssDataCorrection(states, usedReferencePoints, reportProgress);
            correction.CorrectPositions(data.ToList());
        }

        public void CorrectPositions(IList<TrolleyIMUDataPoint> data)
        {
            this.i_start = 0;
            this.positionScaleFactor = 1.0;
            // Starts at 1 because each segment uses reference point i - 1 as its start.
            for (int i = 1; i < usedReferencePoints.Length; i++)
            {
                // Adding the returned step skips the reference points a longer segment already
                // covered. For example, i = 1 with step 2 spans points 0 to 3, and the next
                // segment starts at point 3.
                i += this.CorrectIMUpositions(i, data);

                // A true result stops the run, leaving later data points uncorrected.
                if (reportProgress())
                {
                    return;
                }
            }
        }

        private int CorrectIMUpositions(int i, IList<TrolleyIMUDataPoint> _data)
        {
            var p_start = usedReferencePoints[i - 1];

            int step = 0;
            // Extends the segment until a state lies closer to the start state than 1% of the
            // odometer distance. For example, deltaOdo 500 gives d_min 5, so a distance of 3 ends
            // the search.
            while (i + step < this.states.Count - 1)
            {
                var dx = this.states[i + step][0] - this.states[i - 1][0];
                var dy = this.states[i + step][1] - this.states[i - 1][1];
                var dz = this.states[i + step][2] - this.states[i - 1][2];
                var deltaOdo = this.usedReferencePoints[i + step].IMUData.UnmodifiedOdometer - p_start.IMUData.UnmodifiedOdometer;
                double distance = Math.Sqrt(dx * dx + dy * dy + dz * dz);
                double d_min = 0.01 * deltaOdo;
                if (distance < d_min)
                    break;

                step++;
            }

            var p_end = this.usedReferencePoints[i + step];
            var nav1 = this.states[i - 1];
            var nav2 = this.states[i + step];

            int index_start = 0;
            // The first segment, when its start is within 10 odometer units of the data's start,
            // begins at index 0 so leading points are covered too.
            if (i != 1 ||
                Math.Abs(_data.First().UnmodifiedOdometer - p_start.IMUData.UnmodifiedOdometer) > 10)
            {
                index_start = _data.IndexOf(p_start.IMUData) + 1;
                if (index_start < this.i_start)
                    index_start = this.i_start;
            }

            int index_end = _data.Count - 1;
            // Likewise, the last reference point near the data's end extends the range to the
            // final data point.
            if (Array.IndexOf(usedReferencePoints, p_end) < usedReferencePoints.Length - 1 ||
                Math.Abs(_data.Last().UnmodifiedOdometer - p_end.IMUData.UnmodifiedOdometer) > 10)
            {
                index_end = _data.IndexOf(p_end.IMUData);
            }

            double l_start = _data[index_start].ModifiedOdometer;
            double l_end = _data[index_end].ModifiedOdometer;
            double l_before = 0;
            for (int j = index_start; j <= index_end; j++)
            {
                double l = _data[j].ModifiedOdometer;
                double percent;
                // A zero-length range applies nav1 alone.
                if (Math.Abs(l_start - l_end) < 1e-6)
                    percent = 0;
                else
                {
                    // Example: l_start 100, l_end 200, l 150 gives 0.5. Values outside the range
                    // are clamped to 0 or 1.
                    percent = (l - l_start) / (l_end - l_start);
                    if (l < l_start)
                    {
                        percent = 0;
                    }

                    if (l > l_end)
                    {
                        percent = 1;
                    }
                }

                double deltaL = l - l_before;

                // Ranges longer than 10 units lower the factor by 1/200 per unit travelled, so 20
                // units take off 0.1. Shorter ranges raise it back, capped at 1. The l_before
                // check skips the first point, whose deltaL would be its whole odometer value.
                if (Math.Abs(l_end - l_start) > 10 && l_before > 1e-6)
                {
                    this.positionScaleFactor -= deltaL / 200.0;
                    if (this.positionScaleFactor < 0) this.positionScaleFactor = 0;
                }
                else if (this.positionScaleFactor < 10 && l_before > 1e-6)
                {
                    this.positionScaleFactor += deltaL / 200.0;
                    if (this.positionScaleFactor > 1) this.positionScaleFactor = 1;
                }

                l_before = l;

                var correction =
                    (1.0 - percent) * nav1 + percent * nav2;
                // Adds to the existing position rather than replacing it.
                _data[j].Position += this.positionScaleFactor *
                                     new Point3D(correction[0], correction[1], correction[2]);
            }

            return step;
        }
    }
}
