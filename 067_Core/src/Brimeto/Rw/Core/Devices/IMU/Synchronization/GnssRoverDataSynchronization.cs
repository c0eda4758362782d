namespace Brimeto.Rw.Core.Devices.IMU.Synchronization
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Brimeto.Rw.Core.Devices.IMU.Processing;
    using Brimeto.Rw.Core.Projections;
    using Brimeto.Rw.Core.VectorMath;

    /// <summary>
    /// Fits a processed trajectory to one batch of GNSS rover points: each point is tied to the
    /// sample at its time and the positions between are moved by the corrections of the
    /// <see cref="GnssDataCorrection"/>.
    /// </summary>
    public class GnssRoverDataSynchronization
    {
        private readonly IMUDataProcessor processor;
        private readonly GpsPoint[] gnssPoints;
        private readonly CoordinateOffset3D antennaOffset;
        private readonly Func<int, bool> progress;

        public GnssRoverDataSynchronization(IMUDataProcessor processor, GpsPoint[] gnssPoints, CoordinateOffset3D antennaOffset, Func<int, bool> progress)
        {
            this.processor = processor;
            this.gnssPoints = gnssPoints;
            this.antennaOffset = antennaOffset;
            this.progress = progress;
        }

        /// <summary>
        /// The trolley clock is tied to the GNSS time by the processor's reference points whose
        /// surveyed position is a point of this batch (stationary measurements); the mean difference
        /// is taken. GNSS points outside the recorded samples are left out.
        /// </summary>
        public void FitGnssPoints()
        {
            List<TrolleyIMUDataPoint> data = processor.Data;
            var clockDifferences = processor.ReferencePoints
                .SelectMany(r => gnssPoints.Where(g => g.Position.Equals(r.ReferencePoint)).Select(g => r.IMUData.TimeStamp - Seconds(g.Time)))
                .ToList();
            if (!clockDifferences.Any())
                throw new InvalidOperationException("No stationary GNSS point of the batch is a reference point of the trajectory.");
            double clock = clockDifferences.Average();

            double first = data.First().TimeStamp;
            double last = data.Last().TimeStamp;
            var referencePoints = new List<DistantReferencePoint>();
            int index = 0;
            foreach (GpsPoint point in gnssPoints.OrderBy(g => g.Time))
            {
                double time = Seconds(point.Time) + clock;
                if (time < first || time > last)
                    continue;
                TrolleyIMUDataPoint sample = data.OrderBy(d => Math.Abs(d.TimeStamp - time)).First();
                if (referencePoints.Any() && referencePoints.Last().IMUData == sample)
                    continue;
                index++;
                referencePoints.Add(new DistantReferencePoint("GNSS" + index, sample, antennaOffset.Lateral, antennaOffset.Station, antennaOffset.Height, point.Position));
            }

            if (referencePoints.Count < 2)
                return;

            var states = referencePoints.Select(r => r.GetTargetOffset()).Select(v => new Vector(new[] { v.X, v.Y, v.Z })).ToList();
            int done = 0;
            GnssDataCorrection.CorrectData(states, referencePoints.ToArray(), data,
                () => progress((int)Math.Round(100.0 * ++done / referencePoints.Count)));
        }

        private static double Seconds(DateTime time)
        {
            return time.Ticks / (double)TimeSpan.TicksPerSecond;
        }
    }
}
