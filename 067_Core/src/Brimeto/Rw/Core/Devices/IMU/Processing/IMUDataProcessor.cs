/*
 * Filters trolley IMU samples through trajectory processing, then derives a track and per-segment
 * statistics. The public constructor turns the samples, measurement lines and reference points
 * into processing input, runs TrajectoryProcessor.Process through CreateImuTrack, and keeps the
 * result in rawImuDataProcessInfo. Statistics and GetLinearTransformation later read that result's
 * line statistics. UpdateTrajectory adds reference points to the shared input and processes again.
 * The multi-line preview processes each line on its own, merges the results through
 * RelativeTrajectory, and then processes the merged data again with a fuller task list. Trigger
 * filtering drops signals that fall outside the sample time window or inside a pause or time-gap
 * interval.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.Devices.IMU.Merge;
using Brimeto.Rw.Core.Devices.IMU.Synchronization;
using Brimeto.Rw.Core.Intervals;
using Brimeto.Rw.Core.IMU.Models.Measurements;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Devices.IMU.Processing
{
    /// <summary>
    ///     Manipulation class for Azimuth, elevation and torsion
    ///     calculations.
    /// </summary>
    public class IMUDataProcessor : IImuProcessingResult
    {
        #region Private Data

        /// <summary>
        /// Static, so every processor shares it. It is the minimal point distance passed to each
        /// IMUTrack.Create call in this class.
        /// </summary>
        private static double imuTrackPointMinDistance = 1.0;

        /// <summary>
        /// Static and shared by all instances; setting it through MaxPauseLevelingAngle affects
        /// every processor.
        /// </summary>
        private static double maxPauseLevelingAngle = 0.3141592653589793;


        /// <summary>
        /// Shared with the caller that passed it in. UpdateTrajectory switches flags on it, and the
        /// public constructor sets Progress on it.
        /// </summary>
        private readonly ProcessingTaskList taskList;
        private readonly double referenceGauge;
        private readonly double cantBase;
        /// <summary>
        /// Built with ToList, so the processor owns this list. Data returns this same instance, so
        /// a caller's edits reach later track building.
        /// </summary>
        private readonly List<TrolleyIMUDataPoint> imuData;
        private readonly ProcessingInput dataProcessInfo;
        /// <summary>
        /// Result of the last TrajectoryProcessor.Process run. Its line statistics and Trajectory
        /// feed the statistics, UpdateTrajectory and GetLinearTransformation; it stays null until
        /// CreateImuTrack or UpdateTrajectory runs.
        /// </summary>
        private ProcessingResult rawImuDataProcessInfo;
        private IMUTrack imuTrack;
        private IList<IMUStatistics> statistics;

        #endregion Private Data

        #region Public Properties

        /// <summary>
        ///     Used for filtering trajectory points with small distances.
        /// </summary>
        /// <value>The minimal imu track point distance.</value>
        public static double IMUTrackPointMinDistance
        {
            get { return imuTrackPointMinDistance; }
            set { imuTrackPointMinDistance = value; }
        }

        /// <summary>
        ///     Maximal angle in radians between two consecutive measurements in the beginning and
        ///     end of pause, maximum leveling angle when HVR observations occur.
        /// </summary>
        public static double MaxPauseLevelingAngle
        {
            get { return maxPauseLevelingAngle; }
            set { maxPauseLevelingAngle = value; }
        }

        /// <summary>
        ///     Creates <see cref="IMUDataProcessor" /> with combined IMU data.
        /// </summary>
        /// <param name="data">Raw IMU data points</param>
        /// <param name="measurements">Measurements.</param>
        /// <param name="usedReferencePoints">Used reference points.</param>
        /// <param name="referenceGauge">Reference gauge of rail.</param>
        /// <param name="cantBase">Distance of rail for trajectory projection</param>
        public static IMUDataProcessor CreateWithCombinedData(
            IList<IEnumerable<TrolleyIMUDataPoint>> data,
            IList<IMUMeasurementLineInfo> measurements,
            List<IMUReferencePointInfo> usedReferencePoints,
            double referenceGauge,
            double cantBase)
        {
            if (data == null)
                throw new ArgumentNullException("data");
            // Samples are concatenated in the order of the outer list, and they are not re-sorted
            // by time.
            var combinedData = new List<TrolleyIMUDataPoint>();
            foreach (IEnumerable<TrolleyIMUDataPoint> enumerable in data)
                combinedData.AddRange(enumerable);
            return new IMUDataProcessor(combinedData, measurements, usedReferencePoints, new ProcessingTaskList(), referenceGauge,
                cantBase);
        }

        /// <summary>
        ///     Creates <see cref="IMUDataProcessor" /> for a single measurement line preview.
        /// </summary>
        /// <param name="rawIMUData">Raw IMU data points.</param>
        /// <param name="measurement">Measurement line info.</param>
        /// <param name="referenceGauge">Reference gauge of rail.</param>
        /// <param name="baseCant">Distance of rail for trajectory projection</param>
        public static IMUDataProcessor PreviewTrajectory(
            IEnumerable<TrolleyIMUDataPoint> rawIMUData,
            IMUMeasurementLineInfo measurement,
            double referenceGauge,
            double baseCant)
        {
            // A single-line preview only rotates the trajectory and scales the odometer, and it
            // passes no reference points.
            var taskList = new ProcessingTaskList
            {
                RotateTrajectory = true,
                ScaleOdometer = true
            };
            return new IMUDataProcessor(rawIMUData,
                new List<IMUMeasurementLineInfo> {measurement},
                null, taskList, referenceGauge, baseCant);
        }

        /// <summary>
        /// rawIMUData is indexed by measurement position, so it needs at least as many entries as
        /// measurements. Each line is processed alone, the results are merged, and the merged data
        /// is processed once more with the full task list.
        /// </summary>
        public static IMUDataProcessor PreviewTrajectory(
            IList<IEnumerable<TrolleyIMUDataPoint>> rawIMUData,
            IList<IMUMeasurementLineInfo> measurements,
            double referenceGauge,
            double baseCant)
        {
            if (rawIMUData == null)
                throw new ArgumentNullException(nameof(rawIMUData));
            if (measurements == null)
                throw new ArgumentNullException(nameof(measurements));
            var list = new List<IMUDataProcessor>();
            for (int index = 0; index < measurements.Count; ++index)
            {
                // A fresh task list per line, because each constructor run sets Progress on the
                // list it receives.
                var taskList = new ProcessingTaskList
                {
                    RotateTrajectory = true,
                    ScaleOdometer = true
                };
                list.Add(new IMUDataProcessor(rawIMUData[index],
                    new List<IMUMeasurementLineInfo> {measurements[index]},
                    null, taskList, referenceGauge, baseCant));
            }

            List<MeasuredImuPoint> oriented = list.SelectMany(item => item.MeasuredPoints).ToList();
            List<IMUPointInfo> measurementPointsInfo = list.SelectMany(item => item.dataProcessInfo.pointInfos).ToList();
            var relativeTrajectory = new RelativeTrajectory(oriented);
            List<List<TrolleyIMUDataPoint>> refreshedData = list.Select(item => item.Data).ToList();
            // refreshedData holds the same list instances each processor exposes as Data. Any
            // change made here is seen by those processors and by the combined samples built
            // below.
            relativeTrajectory.ApplyCorrections(refreshedData);
            Brimeto.Rw.Core.IMU.Models.Measurements.LevelingData[] pauseLevelingData = list.SelectMany(item => item.dataProcessInfo.levelingData).ToArray();
            // Plain mean of the per-line scales. For example, 1.02 and 0.98 give 1.0.
            double meanOdometerScale = list.Sum(item => item.dataProcessInfo.odometerScale) / list.Count;
            // The reference point list is empty, so CreateImuTrack produces a single whole-data
            // statistics entry for the merged run.
            var processInfo = new ProcessingInput(oriented,
                measurementPointsInfo,
                null,
                pauseLevelingData,
                meanOdometerScale,
                new List<DistantReferencePoint>());
            var taskList2 = new ProcessingTaskList
            {
                AccelerometerPreprocessing = true,
                CallibrateRollPitch = true,
                CallibrateYaw = true,
                RemoveReverseDirveRegions = true,
                RotateTrajectory = true,
                TransformOdometer = true,
                ScaleOdometer = true
            };
            // The private constructor uses processInfo as given and builds no track, so
            // CreateImuTrack must be called explicitly before returning.
            var imuDataProcessor = new IMUDataProcessor(refreshedData.SelectMany(item => item), processInfo, taskList2, referenceGauge,
                baseCant);
            imuDataProcessor.CreateImuTrack();
            return imuDataProcessor;
        }

        /// <summary>
        ///     Raw IMU data points.
        /// </summary>
        /// <value>The IMU data.</value>
        public List<TrolleyIMUDataPoint> Data => imuData;

        public IMUTrack IMUTrack
        {
            get { return imuTrack; }
            private set { imuTrack = value; }
        }

        /// <summary>
        /// Machine measured and manual measured reference points.
        /// </summary>
        /// <value>The measured points.</value>
        public MeasuredImuPoint[] MeasuredPoints => IMUTrack.MeasuredPoints;

        /// <summary>
        ///     Statistics for all segment.
        /// </summary>
        /// <value>The statistics.</value>
        public IList<IMUStatistics> Statistics
        {
            get { return statistics; }
            private set { statistics = value; }
        }

        /// <summary>
        ///     Distant reference points <see cref="DistantReferencePoint" />.
        /// </summary>
        public List<DistantReferencePoint> ReferencePoints => dataProcessInfo.referencePoints;

        /// <summary>
        ///     Processing information for forward run and reverse directon processing.
        /// </summary>
        public ProcessingTaskList TaskList
        {
            get { return taskList; }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        ///     Helper for ToString() method.
        /// </summary>
        /// <returns>IMU track name.</returns>
        public override string ToString()
        {
            // Needs a built track with at least one measured point. Point numbers 12 and 18 give
            // "12-18".
            var measuredPointsNumber = MeasuredPoints[0].PointNo;
            string measuredPointsNumber2 = MeasuredPoints[MeasuredPoints.Length - 1].PointNo;
            return $"{measuredPointsNumber}-{measuredPointsNumber2}";
        }

        /// <summary>
        ///     Update trajectory using distant reference points.
        /// </summary>
        /// <param name="refPoints">Distant reference points.</param>
        public void UpdateTrajectory(List<DistantReferencePoint> refPoints)
        {
            if (refPoints == null) return;
            if (refPoints.Count == 0) return;

            // Sorting by time makes measurements[0] the earliest new point and the last entry the
            // latest, which the statistics update below relies on.
            refPoints = refPoints.OrderBy(a => a.IMUData.TimeStamp).ToList();
            var measurements = new List<MeasuredImuPoint>();
            foreach (DistantReferencePoint distantReferencePoint in refPoints)
            {
                // Seconds to milliseconds with truncation. For example, 12.3456 s becomes 12345.
                var timestampMs = (int) (distantReferencePoint.IMUData.TimeStamp * 1000.0);
                // Each distant point becomes a start/end pair at the same timestamp, so it acts as
                // a zero-length measurement line.
                var measuredImuPoint = new MeasuredImuPoint(MeasurementPointType.MeasurementStart,
                    distantReferencePoint.Id, timestampMs, 0, distantReferencePoint.IMUData);
                var measuredImuPoint2 = new MeasuredImuPoint(MeasurementPointType.MeasurementEnd,
                    distantReferencePoint.Id, timestampMs, 0, distantReferencePoint.IMUData);
                measurements.Add(measuredImuPoint);
                measurements.Add(measuredImuPoint2);
            }

            dataProcessInfo.measuredPoints.AddRange(measurements);
            dataProcessInfo.measuredPoints.Sort((a, b) => a.IMUData.TimeStamp.CompareTo(b.IMUData.TimeStamp));
            ReferencePoints.AddRange(refPoints);
            ReferencePoints.Sort((a, b) => a.IMUData.TimeStamp.CompareTo(b.IMUData.TimeStamp));
            // Where two neighbours compare equal by IMUData, for example the same point added
            // twice, one of them is removed.
            for (var i = 0; i < ReferencePoints.Count - 1; i++)
            {
                if (ReferencePoints[i].IMUData == ReferencePoints[i + 1].IMUData)
                {
                    ReferencePoints.RemoveAt(i);
                }
            }

            // Reprocessing runs without rotation and odometer scaling. The flags stay off for
            // later calls, because taskList is kept on the instance.
            taskList.RotateTrajectory = false;
            taskList.ScaleOdometer = false;
            IMUTrack = CreateIMUTrack(out rawImuDataProcessInfo);
            // Last throws InvalidOperationException if no segment starts at or before the earliest
            // new point.
            IMUStatistics imuStatistics = Statistics.Last(a => a.StartPoint.TimestampMs <= measurements[0].TimestampMs);
            imuStatistics.LineStatistics.Clear();
            // Only line statistics lying wholly between the first and last new point are kept.
            List<IMULineStatistics> imuLineStatistics = rawImuDataProcessInfo.LineStatistics.FindAll(
                a =>
                    a.StartPoint.TimestampMs >= measurements[0].TimestampMs &&
                    a.EndPoint.TimestampMs <= measurements[measurements.Count - 1].TimestampMs);
            // Running products, so each added entry carries the rotation and scale accumulated up
            // to its line. Scales 1.01 then 0.99 give 1.01, then 0.9999.
            Matrix3D value = Matrix3D.Identity;
            double value2 = 1.0;
            foreach (IMULineStatistics imulineStatistics2 in imuLineStatistics)
            {
                value *= imulineStatistics2.rotation;
                value2 *= imulineStatistics2.RefPointOdometerScale;
                var points = new List<MeasuredImuPoint>(new[]
                {imulineStatistics2.StartPoint, imulineStatistics2.EndPoint});
                imuStatistics.LineStatistics.Add(new IMULineStatistics(value, value2, points));
            }
        }

        /// <summary>
        ///     Get inverse transformation from coordinate system for measurement line
        ///     to the local one.
        /// </summary>
        /// <param name="reverse">If <c>true</c>, inverse transformation is returned.</param>
        public Func<Point3D, Point3D> GetLinearTransformation(bool reverse)
        {
            // Composes every line's rotation and odometer scale in order. Requires
            // rawImuDataProcessInfo to be set.
            double rotationScale = 1.0;
            Matrix3D linearRotation = Matrix3D.Identity;
            foreach (IMULineStatistics imulineStatistics in rawImuDataProcessInfo.LineStatistics)
            {
                linearRotation = linearRotation * imulineStatistics.rotation;
                rotationScale = rotationScale * imulineStatistics.RefPointOdometerScale;
            }

            // Forward map is s·R·a + T. The reverse map (1/s)·Rᵀ·(a − T) undoes it when R is a
            // pure rotation. R and s are fixed now, but the lambdas read the Trajectory field when
            // they are called, so a later reprocess changes T.
            if (!reverse)
                return a =>
                    rotationScale * linearRotation * a + rawImuDataProcessInfo.Trajectory;
            return a => 1.0 / rotationScale * linearRotation.Transpose() * (a - rawImuDataProcessInfo.Trajectory);
        }

        /// <summary>
        ///     Updates IMU track.
        /// </summary>
        public void UpdateImuTrack()
        {
            // If any sample lacks a position, a linear forward trajectory is computed over all
            // samples first. The new track reuses the current track's measured points.
            bool anyUndefined = Data.Exists(p => p.Position.IsUndefined);
            if (anyUndefined) IMUTrajectory.LinearForwardTrajectory(Data);

            IMUTrack = IMUTrack.Create(imuData, MeasuredPoints, IMUTrackPointMinDistance, referenceGauge, cantBase);
        }

        /// <summary>
        /// Removes trigger signals which was outside of Merge interval or located inside pause.
        /// </summary>
        /// <param name="triggerSignals">The trigger signals.</param>
        /// <param name="removeReverseDriveTrigger">If <c>true</c> removes signals located on reverse drive interval.</param>
        /// <returns>Collection of filtered signals.</returns>
        public IEnumerable<IMUTriggerSignal> RemoveInvalidTriggerSignals(IEnumerable<IMUTriggerSignal> triggerSignals, bool removeReverseDriveTrigger)
        {
            // An iterator, so all checks run on first enumeration rather than at the call. A null
            // input yields an empty sequence.
            if (triggerSignals == null) yield break;

            // The first time is truncated and the last is rounded up, so the window covers both
            // end samples. For example, 10.0004 s gives a limit of 10001 ms.
            long firstDataTime = (long)(imuData[0].TimeStamp * 1000.0);
            long lastDataTime = (long)Math.Ceiling(imuData[imuData.Count - 1].TimeStamp * 1000.0);

            // Time-gap intervals join the pause list, so they filter triggers in the same way.
            List<LongInterval> pauseIntervals = GetPauseIntervals().ToList();
            if (removeReverseDriveTrigger)
                pauseIntervals.AddRange(GetReverseDriveIntervals());

            foreach (IMUTriggerSignal triggerSignal in triggerSignals)
            {
                long triggerItemValue = triggerSignal.TriggerTimestampMs;
                if (triggerItemValue < firstDataTime || lastDataTime < triggerItemValue) continue;
                if (pauseIntervals.Exists(a => a.Contains(triggerItemValue))) continue;

                yield return triggerSignal;
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        ///     Create new instance for <see cref="IMUDataProcessor" /> class.
        /// </summary>
        /// <param name="rawIMUData">IMU track points.</param>
        /// <param name="data">Processing input data.</param>
        /// <param name="taskList">Task list for processing.</param>
        /// <param name="referenceGauge">Reference gauge of rail.</param>
        /// <param name="cantBase">Distance of rail for trajectory projection</param>
        private IMUDataProcessor(
            IEnumerable<TrolleyIMUDataPoint> rawIMUData,
            ProcessingInput data,
            ProcessingTaskList taskList,
            double referenceGauge,
            double cantBase)
        {
            // Takes already prepared input as is. Unlike the public constructor, it neither checks
            // the sample count nor builds a track.
            if (rawIMUData == null)
                throw new ArgumentNullException(nameof(rawIMUData));

            dataProcessInfo = data;
            imuData = rawIMUData.ToList();
            this.taskList = taskList ?? new ProcessingTaskList();
            this.referenceGauge = referenceGauge;
            this.cantBase = cantBase;
            Statistics = new List<IMUStatistics>();
        }

        /// <summary>
        ///     Create new instance for <see cref="IMUDataProcessor" /> class.
        /// </summary>
        /// <param name="rawIMUData">IMU track points.</param>
        /// <param name="measurement">Measurement line info.</param>
        /// <param name="referencePoints">Three-dimensional reference points.</param>
        /// <param name="referenceGauge">Reference gauge of rail.</param>
        /// <param name="baseCant">Distance of rail for trajectory projection</param>
        public IMUDataProcessor(
            IEnumerable<TrolleyIMUDataPoint> rawIMUData,
            IMUMeasurementLineInfo measurement,
            IList<IMUReferencePointInfo> referencePoints,
            double referenceGauge,
            double baseCant)
            : this(rawIMUData, new List<IMUMeasurementLineInfo> {measurement}, referencePoints, null, referenceGauge,
                baseCant)
        {
        }

        /// <summary>
        ///     Create new instance for <see cref="IMUDataProcessor" /> class.
        /// </summary>
        /// <param name="rawIMUData">IMU track points.</param>
        /// <param name="measurements">Measurement line info's.</param>
        /// <param name="referencePoints">Three-dimensional reference points.</param>
        /// <param name="taskList">Task list for processing.</param>
        /// <param name="referenceGauge">Reference gauge of rail.</param>
        /// <param name="baseCant">Distance of rail for trajectory projection</param>
        public IMUDataProcessor(
            IEnumerable<TrolleyIMUDataPoint> rawIMUData,
            IList<IMUMeasurementLineInfo> measurements,
            IList<IMUReferencePointInfo> referencePoints,
            ProcessingTaskList taskList,
            double referenceGauge,
            double baseCant)
        {
            if (rawIMUData == null)
                throw new ArgumentNullException(nameof(rawIMUData));
            if (measurements == null)
                throw new ArgumentNullException(nameof(measurements));
            // An empty list is rejected with the same exception type as null.
            if (!measurements.Any())
                throw new ArgumentNullException(nameof(measurements));

            this.taskList = taskList ?? new ProcessingTaskList();
            this.referenceGauge = referenceGauge;
            this.cantBase = baseCant;
            imuData = rawIMUData.ToList();
            Statistics = new List<IMUStatistics>();
            // At least two samples are needed. The check runs after the fields are set, so a
            // failed construction leaves no usable object.
            if (imuData.Count < 2)
            {
                throw new ArgumentException(Resources.IMUDataProcessor_IMUDataProcessor_Data_not_loaded);
            }

            // Processing input must exist before CreateImuTrack reads it. Progress reaches 100
            // only after the track and statistics are built.
            dataProcessInfo = ImuProcessingExtensions.ToProcessedImuData(imuData, measurements, referencePoints, this.taskList);
            CreateImuTrack();
            this.taskList.Progress = 100;
        }

        /// <summary>
        ///     Creates IMU track and segment statistics.
        /// </summary>
        private void CreateImuTrack()
        {
            // Rebuilds the track and the statistics from scratch.
            IMUTrack item = CreateIMUTrack(out rawImuDataProcessInfo);
            IMUTrack = item;
            IList<IMUStatistics> items = Statistics;
            items.Clear();
            bool hasReferencePoints = dataProcessInfo.referencePoints.Any();
            // With no reference points, or after cancellation, one entry covers all the data. If a
            // run is canceled but the counts match, the per-segment entries follow that entry.
            if (!hasReferencePoints || taskList.WasCanceled)
            {
                Statistics.Add(ProcessIMUPartStatistics(-1));
            }

            // Per-segment statistics need one line statistic per consecutive reference-point pair.
            // For example, 4 points need 3 and give 3 entries. With no points the target is −1, so
            // it always returns here.
            if (rawImuDataProcessInfo.LineStatistics.Count != dataProcessInfo.referencePoints.Count - 1)
            {
                return;
            }

            for (var index = 0; index < dataProcessInfo.referencePoints.Count - 1; ++index)
            {
                Statistics.Add(ProcessIMUPartStatistics(index));
            }
        }

        /// <summary>
        /// Extracts part statistics.
        /// </summary>
        /// <param name="index">Index of segment.</param>
        /// <returns>Statistics for a measurements line.</returns>
        private IMUStatistics ProcessIMUPartStatistics(int index)
        {
            // Index −1 means the whole data, with identity rotation and scale 1. Array.Find takes
            // the first leveling entry ending at or before the first sample's time in ms, or the
            // default value if there is none.
            if (index < 0)
            {
                var lineStatistics = new IMULineStatistics(Matrix3D.Identity, 1.0, dataProcessInfo.measuredPoints);
                LevelingData d = Array.Find(dataProcessInfo.levelingData,
               a => (a.LastTimestampMs <= Data[0].TimeStamp * 1000.0));
                return new IMUStatistics(Data,
                    dataProcessInfo.odometerScale,
                    dataProcessInfo.calibration,
                    d,
                    lineStatistics,
                    dataProcessInfo.pointInfos,
                    dataProcessInfo.measuredPoints);
            }

            // Both bounds are included. Samples 100 to 250 give 151 points.
            int firstSample = IndexOf(dataProcessInfo.referencePoints[index]);
            int lastSample = IndexOf(dataProcessInfo.referencePoints[index + 1]);
            List<TrolleyIMUDataPoint> range = imuData.GetRange(firstSample, lastSample + 1 - firstSample);
            List<MeasuredImuPoint> measuredCurves = dataProcessInfo.measuredPoints;
            Matrix3D rotation = Matrix3D.Identity;
            double omometerScale = 1.0;
            for (int startIndex = 0; startIndex < index + 1; ++startIndex)
            {
                rotation *= rawImuDataProcessInfo.LineStatistics[startIndex].rotation;
                omometerScale *= rawImuDataProcessInfo.LineStatistics[startIndex].RefPointOdometerScale;
            }

            MeasuredImuPoint[] array = new[]
            {
                rawImuDataProcessInfo.LineStatistics[index].StartPoint,
                rawImuDataProcessInfo.LineStatistics[index].EndPoint
            };
            IMULineStatistics imulineStatistics = new IMULineStatistics(rotation, omometerScale, array.ToList());
            // Picks the last leveling entry that ends at or before this segment's end point.
            LevelingData pauseLastOrDefault = dataProcessInfo.levelingData.LastOrDefault((LevelingData a) => a.LastTimestampMs <= array[array.Length - 1].TimestampMs);

            return new IMUStatistics(range,
                dataProcessInfo.odometerScale,
                dataProcessInfo.calibration,
                pauseLastOrDefault, imulineStatistics,
                dataProcessInfo.pointInfos,
                measuredCurves);
        }

        /// <summary>
        /// Runs trajectory processing on the samples and builds the track from the input's measured
        /// points. The caller stores the result in the out value.
        /// </summary>
        private IMUTrack CreateIMUTrack(out ProcessingResult processInfo)
        {
            processInfo = TrajectoryProcessor.Process(imuData, dataProcessInfo, TaskList);
            return IMUTrack.Create(imuData, dataProcessInfo.measuredPoints.ToArray(), IMUTrackPointMinDistance, referenceGauge, cantBase);
        }

        /// <summary>
        /// The first reference point maps to sample 0 and the last to the final sample. Others are
        /// found by their IMUData. List.IndexOf returns −1 when the data is not found, and GetRange
        /// then throws.
        /// </summary>
        private int IndexOf(DistantReferencePoint distantReferencePointInfo)
        {
            DistantReferencePoint point = distantReferencePointInfo;
            DistantReferencePoint point2 = ReferencePoints[0];
            
            if (point == point2)
                return 0;
            if (distantReferencePointInfo == ReferencePoints[ReferencePoints.Count - 1])
                return imuData.Count - 1;
            return imuData.IndexOf(distantReferencePointInfo.IMUData);
        }

        /// <summary>
        ///     Gets interval for pause: start of pause and end of pause.
        /// </summary>
        /// <returns>Collection of coupled <see cref="LongInterval"/> instances for pause location.</returns>
        private IEnumerable<LongInterval> GetPauseIntervals()
        {
            // Pairs a PauseStart with the next PauseEnd. Extra starts while a pause is open, and
            // ends with no start, are skipped. A start that is still open at the end yields
            // nothing. For example, Start 5, Start 7, End 9 gives [5, 9].
            MeasuredImuPoint[] data = MeasuredPoints;
            long tmp = -1;
            for (int n = 0; n < data.Length; ++n)
            {
                MeasuredImuPoint imuItem = data[n];

                if (imuItem.Type == MeasurementPointType.MeasurementPauseStart && tmp == -1)
                {
                    tmp = imuItem.TimestampMs;
                    continue;
                }

                if (imuItem.Type != MeasurementPointType.MeasurementPauseEnd || tmp == -1) continue;
                yield return new LongInterval(tmp, imuItem.TimestampMs);
                tmp = -1;
            }
        }

        /// <summary>
        ///     Gets interval for reverse drive: start of interval and end of interval
        /// </summary>
        /// <returns>Collection of coupled <see cref="LongInterval"/> instances indicates reverse drive interval.</returns>
        private IEnumerable<LongInterval> GetReverseDriveIntervals()
        {
            // The gap threshold in seconds is 2.0 divided by the odometer scale: scale 1.0 gives 2
            // s and 0.5 gives 4 s. With times 0, 1, 4, 7, 8 and a 2 s threshold, the gap from 1 to
            // 4 opens at 1000 ms, and the step from 7 to 8 closes at 8000 ms, giving [1000, 8000].
            // An interval still open at the end is not yielded.
            var imuReverseDriveTime = 2.0 / dataProcessInfo.odometerScale;
            long reverseDriveStartTime = -1;
            // Starting from the first sample makes the first step zero, so no interval can open on
            // it.
            double prevTime = imuData[0].TimeStamp;
            foreach (double time in imuData.Select(x => x.TimeStamp))
            {
                var interval = time - prevTime;
                if (reverseDriveStartTime == -1)
                {
                    if (interval > imuReverseDriveTime)
                    {
                        reverseDriveStartTime = (long)(prevTime * 1000.0);
                    }

                    prevTime = time;
                    continue;
                }

                if (interval <= imuReverseDriveTime)
                {
                    var endTime = (long)Math.Ceiling(time * 1000.0);
                    yield return new LongInterval(reverseDriveStartTime, endTime);
                    reverseDriveStartTime = -1;
                }

                prevTime = time;
            }
        }

        #endregion Private Methods
    }
}
