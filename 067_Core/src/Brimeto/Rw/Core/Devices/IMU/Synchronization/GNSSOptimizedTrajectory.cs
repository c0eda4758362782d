/*
 * Builds an IMU trajectory processor anchored on GNSS stationary measurements, and can refine it
 * with the continuous GNSS track. The optimized path merges intermediate and stationary fixes into
 * one time-ordered track. It scans that track for stretches between stationary points where fixes
 * jump or exceed the allowed deviation, and keeps those stretches' bounding stationary points,
 * plus the first and last, as reference points. After the processor is built from them, the
 * reliable track points are grouped into batches that skip the flagged stretches and fitted one
 * batch at a time before the IMU track is updated. A shared progress value feeds a callback whose
 * true return makes the build return null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Rw.Core.Devices.IMU.Processing;
using Brimeto.Rw.Core.Projections;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Devices.IMU.Synchronization
{
    /// <summary>
    /// Each instance runs one pipeline: a static factory creates it, sets the progress callback and
    /// calls one processing method.
    /// </summary>
    public class GNSSOptimizedTrajectory
    {
        private readonly IEnumerable<TrolleyIMUDataPoint> imuData;
        /// <summary>
        /// Time-ordered merge of intermediate and stationary fixes; null when no intermediate
        /// points are given.
        /// </summary>
        private readonly GpsPoint[] gnssTrack;
        /// <summary>
        /// GetPointsToBeUpdated walks this list in order, comparing each entry's time against the
        /// track.
        /// </summary>
        private readonly List<GnssStationaryMeasurement> stationaryPoints;
        private readonly List<IMUMeasurementLineInfo> measurementLines;
        private readonly CoordinateOffset3D antennaOffset;
        private readonly double maxGnssError;
        private readonly double referenceGauge;
        private readonly double baseCant;
        /// <summary>
        /// Returns true to request cancellation.
        /// </summary>
        private Func<int, bool> progressCallback;
        /// <summary>
        /// Last reported percentage; StandardGetProcessor sets it to 5, and DoAdjustment splits the
        /// span from its current value up to 100 among the batches.
        /// </summary>
        private int progress = 0;


        private GNSSOptimizedTrajectory(IEnumerable<TrolleyIMUDataPoint> imuData, IList<IMUMeasurementLineInfo> measurementLines, CoordinateOffset3D antennaOffset,
            IList<GpsPoint> intermediateGnssPoints, IList<GnssStationaryMeasurement> stationaryPoints, double referenceGauge, double baseCant, double maxGnssError)
        {
            this.imuData = imuData;
            this.gnssTrack = intermediateGnssPoints?.Concat(stationaryPoints?.Select(p => p.Measurement)).OrderBy(m => m.Time).ToArray();
            this.stationaryPoints = stationaryPoints.ToList();
            this.measurementLines = measurementLines.ToList();

            this.antennaOffset = antennaOffset;
            this.baseCant = baseCant;
            this.maxGnssError = maxGnssError;
            this.referenceGauge = referenceGauge;

            progress = 0;
        }


        public static IMUDataProcessor GetOptimizedTrajectory(IEnumerable<TrolleyIMUDataPoint> imuData, IList<IMUMeasurementLineInfo> measurementLines, CoordinateOffset3D antennaOffset,
            IList<GpsPoint> intermediateGnssPoints, IList<GnssStationaryMeasurement> stationaryPoints, double referenceGauge, double baseCant, double maxGnssError)
        {
            // Without a caller callback, the installed one always returns false, so cancellation
            // is never requested.
            return new GNSSOptimizedTrajectory(imuData, measurementLines, antennaOffset, intermediateGnssPoints, stationaryPoints, referenceGauge, baseCant, maxGnssError)
            {
                progressCallback = p => false
            }.SyncAndADustTrajectory();
        }


        public static IMUDataProcessor GetOptimizedTrajectory(IEnumerable<TrolleyIMUDataPoint> imuData, IList<IMUMeasurementLineInfo> measurementLines, CoordinateOffset3D antennaOffset,
            IList<GpsPoint> intermediateGnssPoints, IList<GnssStationaryMeasurement> stationaryPoints, double referenceGauge, double baseCant,
            Func<int, bool> progressCallback, double maxGnssError)
        {
            return new GNSSOptimizedTrajectory(imuData, measurementLines, antennaOffset, intermediateGnssPoints, stationaryPoints, referenceGauge, baseCant, maxGnssError)
            {
                progressCallback = progressCallback
            }.SyncAndADustTrajectory();
        }

        public static IMUDataProcessor GetStandardTrajectory(IEnumerable<TrolleyIMUDataPoint> imuData, IList<IMUMeasurementLineInfo> measurementLines, CoordinateOffset3D antennaOffset,
            IList<GnssStationaryMeasurement> stationaryPoints, double referenceGauge, double baseCant, Func<int, bool> progressCallback)
        {
            // No track and a zero error limit are passed because this path never runs the track
            // scan.
            var me = new GNSSOptimizedTrajectory(imuData, measurementLines, antennaOffset, null, stationaryPoints, referenceGauge, baseCant, 0)
            {
                progressCallback = progressCallback
            };

            // Every stationary measurement becomes a reference point.
            return me.StandardGetProcessor(me.stationaryPoints);
        }

        private IMUDataProcessor SyncAndADustTrajectory()
        {
            List<GnssStationaryMeasurement> unreliableMeasurements;
            List<DateTime[]> intervalsWithoutGnss;
            GetPointsToBeUpdated(out unreliableMeasurements, out intervalsWithoutGnss);
            // Batches depend on the intervals, so the scan must run first.
            List<List<GpsPoint>> batchesOfPointsToBeUpdated = GetImuPointsToBeUpdated(intervalsWithoutGnss);

            // Only flagged stationary points plus the first and last anchor the processor;
            // reliable stretches are constrained later by fitting track points.
            IMUDataProcessor processor = StandardGetProcessor(unreliableMeasurements);
            if (processor == null)
                return null;
            DoAdjustment(processor, batchesOfPointsToBeUpdated);
            return processor;
        }

        /// <summary>
        /// Splits the track into segments between consecutive stationary points, with m indexing
        /// the closing point of the current segment. A segment is flagged after 10 suspicious
        /// points or one jump over 10. Consecutive flagged segments merge into one interval that
        /// ends at the opening point of the first unflagged segment.
        /// </summary>
        private void GetPointsToBeUpdated(out List<GnssStationaryMeasurement> unstableGnssMeasurements, out List<DateTime[]> intervalsWithoutGnss)
        {
            unstableGnssMeasurements = new List<GnssStationaryMeasurement>();
            int measCount = stationaryPoints.Count;
            // At least two stationary points are needed to form one segment.
            if (measCount <= 1)
                throw new InvalidDataException("Imported GNSS points does not correspond to the measurement line");

            int m = 1;
            GpsPoint lastPoint = GpsPoint.Undefined;
            int bad = 0;
            bool isLastPointBad = false;

            intervalsWithoutGnss = new List<DateTime[]>();
            foreach (var point in gnssTrack)
            {
                // Crossing the closing point's time moves to the next segment: a flagged segment
                // adds that closing point and resets the counters, and an unflagged segment whose
                // opening point is unstable closes the open interval at that opening point.
                if (m < stationaryPoints.Count && point.Time > stationaryPoints[m].Measurement.Time)
                {
                    if (isLastPointBad)
                    {
                        unstableGnssMeasurements.Add(stationaryPoints[m]);
                        bad = 0;
                        isLastPointBad = false;
                    }
                    else if (m > 1 && unstableGnssMeasurements.Contains(stationaryPoints[m-1]))
                    {
                        intervalsWithoutGnss.Last()[1] = stationaryPoints[m - 1].Measurement.Time;
                    }
                    m++;
                }

                if (!lastPoint.IsUndefined())
                {
                    double deltaTrack = new Vector3D(point.Position, lastPoint.Position).Length();
                    // A point is suspicious if it jumps more than 2 from the previous fix (counted
                    // only before the segment is flagged) or either deviation exceeds
                    // maxGnssError. bad is reset only when a flagged segment closes, so counts
                    // carry across unflagged segments.
                    if (((!isLastPointBad && deltaTrack > 2) || (point.DeviationHorizontal > maxGnssError || point.DeviationVertical > maxGnssError)))
                    {
                        bad++;
                        if ((bad >= 10) || (deltaTrack > 10))
                        {
                            isLastPointBad = true;
                            // An opening point already marked unstable means the previous segment
                            // was flagged, so its open interval is extended instead of starting a
                            // new one.
                            if (!unstableGnssMeasurements.Contains(stationaryPoints[m - 1]))
                            {
                                // The first segment's interval starts at the track's first fix.
                                // The end stays DateTime.MaxValue until a later step closes it.
                                var startTime = (m == 1) ? gnssTrack.First().Time : stationaryPoints[m - 1].Measurement.Time;
                                unstableGnssMeasurements.Add(stationaryPoints[m - 1]);
                                intervalsWithoutGnss.Add(new DateTime[] { startTime, DateTime.MaxValue });
                            }
                        }
                    }
                }

                lastPoint = point;

            }

            // A segment still flagged at the end of the track ends its interval at the last fix.
            if (isLastPointBad)
                intervalsWithoutGnss.Last()[1] = gnssTrack.Last().Time;
            // If the last segment recovered but never closed, its interval ends at that segment's opening point.
            else if (intervalsWithoutGnss.Any() && intervalsWithoutGnss.Last()[1] == DateTime.MaxValue)
                intervalsWithoutGnss.Last()[1] = stationaryPoints[m - 1].Measurement.Time;

            // The first and last stationary points always anchor the processor, so both are added
            // even when reliable.
            if(!unstableGnssMeasurements.Contains(stationaryPoints.First()))
            {
                unstableGnssMeasurements.Add(stationaryPoints.First());
            }
            if (!unstableGnssMeasurements.Contains(stationaryPoints.Last()))
            {
                unstableGnssMeasurements.Add(stationaryPoints.Last());
            }
        }

        /// <summary>
        /// Returns batches of track points lying outside the intervals. Example: with intervals
        /// [t1,t2] and [t3,t4] and fixes spread through the track, points before t1 form batch 0,
        /// points after t2 and before t3 form batch 1, and points after t4 form batch 2. Points
        /// from t1 to t2 inclusive are dropped.
        /// </summary>
        private List<List<GpsPoint>> GetImuPointsToBeUpdated(List<DateTime[]> intervalsWithoutGnss)
        {
            var imuPointsToBeAdjusted = new List<List<GpsPoint>>();

            if (intervalsWithoutGnss.Any())
            {
                imuPointsToBeAdjusted.Add(new List<GpsPoint>());
                int index = 0;
                foreach (var pt in gnssTrack)
                {
                    // After the last interval has been passed, every remaining point goes to the
                    // last batch.
                    if (index > intervalsWithoutGnss.Count - 1 || pt.Time < intervalsWithoutGnss[index][0])
                    {
                        imuPointsToBeAdjusted.Last().Add(pt);
                    }
                    else if (pt.Time > intervalsWithoutGnss[index][1])
                    {
                        imuPointsToBeAdjusted.Add(new List<GpsPoint>());
                        imuPointsToBeAdjusted.Last().Add(pt);
                        index++;
                    }
                }
                for (int i = 0; i < imuPointsToBeAdjusted.Count; i++)
                {
                    List<GpsPoint> pointsInTheInterval = imuPointsToBeAdjusted[i];
                    // Batches under 100 points are discarded, and i-- revisits the index the
                    // removal shifted the next batch into. With no intervals, the whole track is
                    // one batch and gets no size check.
                    if (pointsInTheInterval.Count < 100)
                    {
                        imuPointsToBeAdjusted.Remove(pointsInTheInterval);
                        i--;
                    }
                }

                return imuPointsToBeAdjusted;
            }

            imuPointsToBeAdjusted.Add(gnssTrack.ToList());
            return imuPointsToBeAdjusted;
        }

        private IMUDataProcessor StandardGetProcessor(List<GnssStationaryMeasurement> gnssMeasurements)
        {
            // Each measurement's position and trolley timestamp, with antennaOffset, become one
            // reference point.
            var referencePoints = gnssMeasurements.Select(m => new IMUReferencePointInfo(antennaOffset, m.Measurement.Position, m.TrolleyTimestampMs)).ToList();
            if(referencePoints.Count < 2)
                throw new InvalidOperationException("Unable to get standard trajectory (2 stationary points are required at least).");
            var safeData = new List<TrolleyIMUDataPoint>();
            foreach (var pt in imuData)
            {
                // The processor gets a new list built from each sample and Point3D.Undefined, not
                // the caller's sequence.
                safeData.Add(new TrolleyIMUDataPoint(pt, Point3D.Undefined));
            }
            // Fixed 5% once the data is copied; a true answer from the callback aborts with null.
            progress = 5;
            if (progressCallback(progress))
                return null;

            int baseProgress = progress;
            var processingTasks = new ProcessingTaskList
            {
                CancelationCallback = p => ReportProgress(baseProgress + (int)Math.Round(0.3 * p))
            };
            return new IMUDataProcessor(safeData, measurementLines, referencePoints, processingTasks, referenceGauge, baseCant);
        }



        private void DoAdjustment(IMUDataProcessor processor, List<List<GpsPoint>> batches)
        {
            // With no batches, UpdateImuTrack is not called.
            if (!batches.Any())
                return;
            CoordinateOffset3D sensorCoordinateOffset = antennaOffset;
            // Example: progress 35 with 2 batches gives 65 / 200 = 0.325, so a batch reporting 100
            // advances 32.5, rounded to 33.
            double stepInProgressBar = (100 - progress) / (100.0 * batches.Count);
            foreach (var gnssPoints in batches)
            {
                // This captures the field at the start of the batch, and ReportProgress updates
                // it, so each batch starts where the previous one stopped. The local named
                // progress shadows the field.
                int batchProgress = this.progress;
                Func<int, bool> progress = p => ReportProgress(batchProgress + (int)Math.Round(stepInProgressBar * p));
                var adjustment = new GnssRoverDataSynchronization(processor, gnssPoints.ToArray(), sensorCoordinateOffset, progress);
                adjustment.FitGnssPoints();
            }
            // Runs once, after every batch has been fitted.
            processor.UpdateImuTrack();
        }

        /// <summary>
        /// Stores the value so later phases continue from it, and returns the callback's answer,
        /// which callers treat as a cancellation request.
        /// </summary>
        internal bool ReportProgress(int value)
        {
            progress = value;
            return progressCallback(value);
        }
    }
}
