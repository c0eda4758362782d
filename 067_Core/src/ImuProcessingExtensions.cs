using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.Devices.IMU;
using Brimeto.Rw.Core.Devices.IMU.Processing;
using Brimeto.Rw.Core.Interpolation.Functions;
using Brimeto.Rw.Core.IMU.Models.Config;
using Brimeto.Rw.Core.IMU.Models.Measurements;
using Brimeto.Rw.Core.Units;
using Brimeto.Rw.Core.VectorMath;

/// <summary>
/// Merges the acceleration and odometer input data together into a smooth trajectory and derives
/// the measured IMS points, the reference points and the calibration of the measurement.
/// </summary>
internal static class ImuProcessingExtensions
{
    internal static ProcessingInput ToProcessedImuData(this List<TrolleyIMUDataPoint> sensorDataList, IList<IMUMeasurementLineInfo> imuMeasurementLineInfoList, IList<IMUReferencePointInfo> imuReferencePointInfoList, ProcessingTaskList processTaskList)
    {
        var eventSeparatedImuPointsInfo = GetSeparatedArrays(imuMeasurementLineInfoList);

        var gnssImuPoints = eventSeparatedImuPointsInfo[0];
        var innerImuPoints = eventSeparatedImuPointsInfo[1];

        // Event timestamps are in milliseconds while sensor samples are in seconds, hence the
        // division by 1000.
        var gnssPoints = sensorDataList.GetPointsOfInterestByTime(gnssImuPoints.Select(imuPoint => imuPoint.TimestampMs / 1000.0).ToArray()).ToList();
        var innerPoints = sensorDataList.GetPointsOfInterestByTime(innerImuPoints.Select(imuPoint => imuPoint.TimestampMs / 1000.0).ToArray()).ToList();

        //Calculate the frequency
        var frequency = sensorDataList.Count / (gnssPoints.Max(point => point.TimeStamp) -
                                                gnssPoints.Min(point => point.TimeStamp));

        // Leveling values of all lines merged into one list ordered by time, which
        // ApplyLevelingCorrections needs in order to walk it alongside the samples.
        var levelingDataList = imuMeasurementLineInfoList.SelectMany(line => line.LevelingList).Where(level => level != null).OrderBy(level => level.LastTimestampMs).ToList();

        // Must run before the pause handling: pause filtering cuts samples out of sensorDataList
        // and looks up the inner points by reference.
        RemoveReverseDrive(sensorDataList, innerPoints, eventSeparatedImuPointsInfo[1], eventSeparatedImuPointsInfo[2]);
        PauseFilterLeveling(sensorDataList, innerPoints, eventSeparatedImuPointsInfo[1], levelingDataList);

        TrimTooGaugeRegions(sensorDataList, processTaskList, ref innerPoints, ref gnssPoints);

        var distantReferencePoints = new List<DistantReferencePoint>();
        if (processTaskList.FixpointsNeeded())
        {
            distantReferencePoints = HandleReferencePoints(gnssPoints, gnssImuPoints, imuReferencePointInfoList);
        }

        // Calibration and leveling change roll and pitch of the samples, so they run only after
        // the samples have been cut, shifted and filled.
        var imuCallibration = CalibratePointsWithCallibrationMatrix(sensorDataList, imuMeasurementLineInfoList, processTaskList);

        var levelingData = levelingDataList.ToArray();
        ApplyLevelingCorrections(levelingData, sensorDataList, processTaskList);

        var measuredImuPoints = GetMeasuredImuPoints(eventSeparatedImuPointsInfo, new[] { gnssPoints, innerPoints });
        return new ProcessingInput(measuredImuPoints, eventSeparatedImuPointsInfo[2], imuCallibration, levelingData, frequency, distantReferencePoints);
    }

    /// <summary>
    /// Filteres the leveling list to remove the leveling values that are not smooth enough during a pause measurement
    /// and corrects the odometer values after each pause.
    /// </summary>
    /// <param name="sensorDataList">List of sensor data from the file</param>
    /// <param name="innerPoints">Trolley Sensor data</param>
    /// <param name="innerImuPoints">"Points of interest" in the measurement: Start, Stop and Other distinguished by point type</param>
    /// <param name="levelingDataList">Trolley leveling numbers</param>
    private static void PauseFilterLeveling(List<TrolleyIMUDataPoint> sensorDataList, IList<TrolleyIMUDataPoint> innerPoints, List<IMUPointInfo> innerImuPoints, List<LevelingData> levelingDataList)
    {
        var pauseStartPoints = innerImuPoints.FindAll(a => a.Type == MeasurementPointType.MeasurementPauseStart).ToList();
        var pauseEndPoints = innerImuPoints.FindAll(a => a.Type == MeasurementPointType.MeasurementPauseEnd).ToList();

        if (pauseStartPoints.Count != pauseEndPoints.Count)
        {
            throw new InvalidOperationException("Unequal number odf pause start and stop points - very odd");
        }

        for (int index = 0; index < pauseStartPoints.Count; index++)
        {
            int pauseStartPointIndex = innerImuPoints.IndexOf(pauseStartPoints[index]);
            int pauseEndPointIndex = innerImuPoints.IndexOf(pauseEndPoints[index]);

            for (int i = 0; i < levelingDataList.Count; i++)
            {
                LevelingData level = levelingDataList[i];
                if (level.LastTimestampMs > pauseStartPoints[index].TimestampMs && level.LastTimestampMs < pauseEndPoints[index].TimestampMs) // this value is in a pause region
                {
                    if ((Math.Abs(level.Roll) > IMUDataProcessor.MaxPauseLevelingAngle) || (Math.Abs(level.Pitch) > IMUDataProcessor.MaxPauseLevelingAngle)) // leveling is not smooth enough
                    {
                        levelingDataList.RemoveAt(i);
                        i--;
                    }
                }
            }

            if (pauseStartPointIndex != pauseEndPointIndex - 1)
            {
                throw new System.IO.InvalidDataException("Inconsistent pause events in data file");
            }

            int pauseStartOriginalPointIndex = sensorDataList.IndexOf(innerPoints[pauseStartPointIndex]);
            int pauseEndOriginalPointIndex = sensorDataList.IndexOf(innerPoints[pauseEndPointIndex]);

            // Odometer distance covered during the pause, e.g. 1532.40 at the end minus 1530.10 at
            // the start gives 2.30, which is subtracted from every later sample so the trajectory
            // continues where the pause began.
            double odoStart = sensorDataList[pauseEndOriginalPointIndex].UnmodifiedOdometer - sensorDataList[pauseStartOriginalPointIndex].UnmodifiedOdometer;

            // The pause end code may carry a gauge offset; when it parses, that distance stays in
            // the trajectory, e.g. 2.30 travelled with an offset of 0.50 shifts later samples back
            // by only 1.80.
            if (double.TryParse(pauseEndPoints[index].Code, System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.InvariantCulture, out double tmpGaugeOffset) && !double.IsNaN(tmpGaugeOffset))
            {
                odoStart -= tmpGaugeOffset;
            }

            // Drops every sample strictly between the two pause events; the start and end samples
            // stay and become neighbours.
            sensorDataList.RemoveRange(pauseStartOriginalPointIndex + 1,
                pauseEndOriginalPointIndex - pauseStartOriginalPointIndex - 1);

            //Correct odometer voltages after the pause in measurement set
            for (int i = pauseStartOriginalPointIndex + 1; i < sensorDataList.Count; i++)
            {
                sensorDataList[i].UnmodifiedOdometer -= odoStart;
                sensorDataList[i].ModifiedOdometer = sensorDataList[i].UnmodifiedOdometer;
                // Shifted samples lose any earlier position so it is computed again from the
                // corrected odometer.
                sensorDataList[i].Position = Point3D.Undefined;
            }

            // Without a parsed offset, or with one under 0.1, no gap is left to fill.
            // tmpGaugeOffset is 0 when parsing fails, so the first test catches that case.
            if (tmpGaugeOffset < 0.1 || double.IsNaN(tmpGaugeOffset))
            {
                continue;
            }

            // Fills the kept offset with samples every 0.01 of odometer between the pause start
            // and the first sample after it, e.g. an offset of 0.50 gives about 49 new samples.
            var interpolatedPoints = InterpolatePoints(sensorDataList[pauseStartOriginalPointIndex], sensorDataList[pauseStartOriginalPointIndex + 1]).ToList();
            sensorDataList.InsertRange(pauseStartOriginalPointIndex + 1, interpolatedPoints);
        }
    }

    /// <summary>
    /// Provides linearly interpolated sensor points every centimetre of odometer between two sensor points.
    /// </summary>
    /// <param name="startPoint">Sensor point before the gap</param>
    /// <param name="endPoint">Sensor point after the gap</param>
    /// <returns>Interpolated sensor points</returns>
    private static IEnumerable<TrolleyIMUDataPoint> InterpolatePoints(TrolleyIMUDataPoint startPoint, TrolleyIMUDataPoint endPoint)
    {
        double startYaw = Angle.Normalize(Angle.FromRad(startPoint.Yaw), -Math.PI, Math.PI).Rad;
        double endYaw = Angle.Normalize(Angle.FromRad(endPoint.Yaw), -Math.PI, Math.PI).Rad;

        // Yaw is moved onto one side of the ±π seam before interpolating, so 3.1 to -3.1 rad turns
        // through π instead of sweeping back through 0.
        if (startYaw < -Math.PI / 2 && endYaw > Math.PI / 2)
        {
            startYaw += 2 * Math.PI;
        }
        else if (endYaw < -Math.PI / 2 && startYaw > Math.PI / 2)
        {
            endYaw += 2 * Math.PI;
        }

        double[] odometers = new double[] { startPoint.UnmodifiedOdometer, endPoint.UnmodifiedOdometer };
        double[,] values = new double[,]
        {
            { startPoint.TimeStamp, startPoint.Roll, startPoint.Pitch, startYaw, startPoint.Gauge },
            { endPoint.TimeStamp, endPoint.Roll, endPoint.Pitch, endYaw, endPoint.Gauge }
        };

        var interpolation = new LinearInterpolation(odometers, values);

        // Both ends are left out, since the two given points already exist in the list; floating
        // steps of 0.01 can give one sample more or fewer close to the end.
        for (double odometer = startPoint.UnmodifiedOdometer + 0.01; odometer < endPoint.UnmodifiedOdometer; odometer += 0.01)
        {
            double[] value = interpolation.Evaluate(odometer);
            // Brings the interpolated yaw back into [-π, π] after the shift by 2π above.
            double yaw = Angle.Normalize(Angle.FromRad(value[3]), -Math.PI, Math.PI).Rad;
            yield return new TrolleyIMUDataPoint(value[0], odometer, odometer, value[4], value[1], value[2], yaw);
        }
    }

    /// <summary>
    /// Trims the tooGauge regions in the measurement line based on processingtask flag
    /// </summary>
    /// <param name="sensorDataList">List of sensor data from the file</param>
    /// <param name="processTaskList">Processing task list</param>
    /// <param name="innerPoints">Trolley Sensor data</param>
    /// <param name="gnssPoints">GNSS, start and stop sensor data</param>
    private static void TrimTooGaugeRegions(List<TrolleyIMUDataPoint> sensorDataList,
        ProcessingTaskList processTaskList, ref List<TrolleyIMUDataPoint> innerPoints,
        ref List<TrolleyIMUDataPoint> gnssPoints)
    {
        if (processTaskList.RemoveReverseDirveRegions)
        {
            sensorDataList.LinearForwardTrajectory();
        }
        else
        {
            // Inner points lying past the last inner point are clamped to its odometer so they are
            // looked up again within the measured range.
            var lastodo = innerPoints[innerPoints.Count - 1].UnmodifiedOdometer;
            double[] innerPointOdoMeter = innerPoints.Select(x =>
            {
                if (x.UnmodifiedOdometer > lastodo)
                {
                    return lastodo;
                }

                return x.UnmodifiedOdometer;

            }).ToArray();
            double[] gnssPointOdoMeter = gnssPoints.Select(x => x.UnmodifiedOdometer).ToArray();
            // Removing reverse-drive regions changes the sample list, so the points of interest
            // are found again by their odometer values rather than kept as references.
            sensorDataList.RemoveReverseDriveRegions();

            if (innerPointOdoMeter.Any())
            {
                innerPoints = sensorDataList.GetPointsOfInterestByOdometer(innerPointOdoMeter).ToList();
            }

            gnssPoints = sensorDataList.GetPointsOfInterestByOdometer(gnssPointOdoMeter).ToList();

            // Sets the flag so that later runs with the same task list take the first branch and
            // skip the removal.
            processTaskList.RemoveReverseDirveRegions = true;
            sensorDataList.LinearForwardTrajectory();

            processTaskList.Progress = 20;
        }
    }

    /// <summary>
    /// Gets the measured imu points by combining Odometer IMSPoints and GNSSPoints
    /// </summary>
    /// <param name="eventSeparatedImuPointsInfo">List of points recorded related to IMS/GPS measured point</param>
    /// <param name="separatedArray">Sensor data of the points of interest - 0: gnss points, 1: inner points</param>
    /// <returns>List of measured imu points</returns>
    private static List<MeasuredImuPoint> GetMeasuredImuPoints(IReadOnlyList<List<IMUPointInfo>> eventSeparatedImuPointsInfo, IReadOnlyList<List<TrolleyIMUDataPoint>> separatedArray)
    {
        var innerImuPoints = eventSeparatedImuPointsInfo[1];
        var innerPoints = separatedArray[1];

        var measuredImuPoints = new List<MeasuredImuPoint>();

        for (int i = 0; i < innerImuPoints.Count; i++)
        {
            var imuMeasurePoint = innerImuPoints[i];
            // Relies on inner events and inner sensor points still being index-aligned after
            // reverse-drive removal and trimming.
            var sensorPoint = innerPoints[i];
            measuredImuPoints.Add(new MeasuredImuPoint(imuMeasurePoint.Type, imuMeasurePoint.PointNo,
                imuMeasurePoint.TimestampMs, imuMeasurePoint.OdometerRaw, sensorPoint, imuMeasurePoint.Code,
                imuMeasurePoint.HeightReference, imuMeasurePoint.PositionReference));
        }

        return measuredImuPoints;
    }

    /// <summary>
    /// Provides the distant reference points by considering the reference split info
    /// </summary>
    /// <param name="gnssPoints">Sensor data of the GNSS, start and stop points</param>
    /// <param name="gnssImuPoints">"Points of interest" in the measurement: GNSS, start and stop points</param>
    /// <param name="imuReferencePointsInfoList">"Points of interest" in the measurement - Distant reference points: Start, and Stop</param>
    /// <returns>List of distant reference points</returns>
    private static List<DistantReferencePoint> HandleReferencePoints(List<TrolleyIMUDataPoint> gnssPoints,
        IList<IMUPointInfo> gnssImuPoints, IList<IMUReferencePointInfo> imuReferencePointsInfoList)
    {
        int index = 0;

        imuReferencePointsInfoList = imuReferencePointsInfoList.OrderBy(referencePoint => referencePoint.TimeStampMs).ToList();
        var distantReferenceList = new List<DistantReferencePoint>();
        foreach (var refPointInfo in imuReferencePointsInfoList)
        {
            //do we find a starttimestamp in the imu point list?
            index = 0;
            while (refPointInfo.TimeStampMs != gnssImuPoints[index].TimestampMs)
            {
                index++;

                if (index > gnssImuPoints.Count - 1)
                {
                    throw new System.IO.InvalidDataException("Find start time stamp from distant fixpoint in original data");
                }
            }


            // gnssPoints has the same order as gnssImuPoints, so the same index gives the matching
            // sensor sample.
            distantReferenceList.Add(new DistantReferencePoint(gnssImuPoints[index].PointNo, gnssPoints[index], refPointInfo.Offset.Lateral, refPointInfo.Offset.Station, refPointInfo.Offset.Height, refPointInfo.Coordinate, gnssImuPoints[index].Inclination));

        }

        return distantReferenceList;
    }

    /// <summary>
    /// Callibrates the roll and pitch of the sensor data with the calibration data of the measurement lines
    /// </summary>
    /// <param name="sensorDataList">List of sensor data from the file</param>
    /// <param name="imuMeasurementLineInfoList">List of measurement lines</param>
    /// <param name="processTaskList">Processing Task List</param>
    /// <returns>The applied calibration, or null if no calibration was applied</returns>
    private static IMUCalibration CalibratePointsWithCallibrationMatrix(IList<TrolleyIMUDataPoint> sensorDataList, IList<IMUMeasurementLineInfo> imuMeasurementLineInfoList, ProcessingTaskList processTaskList)
    {
        var calibrationDataList = imuMeasurementLineInfoList;

        if (!processTaskList.CallibrateRollPitch && calibrationDataList != null)
        {
            if (imuMeasurementLineInfoList.Any())
            {
                // All lines must share one calibration; only Side1.Roll is compared, with a
                // tolerance of 1e-5.
                CalibrationData calibData = imuMeasurementLineInfoList[0].CalibrationData;
                foreach (var line in imuMeasurementLineInfoList)
                {
                    if (Math.Abs(line.CalibrationData.Side1.Roll - calibData.Side1.Roll) > 0.00001)
                    {
                        throw new InvalidOperationException("Different calibration Data found");
                    }
                }

                if (calibData == null || calibData.Status != CalibrationStatus.Valid)
                {
                    throw new ArgumentException("No callibration data");
                }

                IMUCalibration imuCalibration = IMUCalibration.CalibrateRollPitch(calibData);

                // Apply the calibration to the data
                imuCalibration.ApplyCorrections(sensorDataList);

                // Recording the step in the task list keeps the calibration from being applied
                // twice on a later run.
                processTaskList.CallibrateRollPitch = true;
                processTaskList.Progress = 40;

                return imuCalibration;
            }
        }

        return null;
    }

    /// <summary>
    /// Applies the leveling rotation of the drift angles estimated from each leveling value
    /// to the sensor data recorded until the next leveling value.
    /// </summary>
    /// <param name="levelingDataList"></param>
    /// <param name="sensorDataList"></param>
    /// <param name="processTaskList"></param>
    public static void ApplyLevelingCorrections(LevelingData[] levelingDataList, List<TrolleyIMUDataPoint> sensorDataList, ProcessingTaskList processTaskList)
    {
        if (processTaskList.AccelerometerPreprocessing || levelingDataList == null)
        {
            return;
        }

        if (sensorDataList == null)
        {
            return;
        }

        if (levelingDataList.Length == 0)
        {
            return;
        }

        int levelingValueIndex = -1;
        double nextLevelTriggerTime = double.NegativeInfinity;

        double driftAngleRoll = double.NaN;
        double driftAnglePitch = double.NaN;

        foreach (var dataPoint in sensorDataList)
        {
            // Advances through leveling values until the next one starts after this sample; a
            // sample before the first leveling start still gets the first value because the
            // trigger begins at negative infinity.
            while (dataPoint.TimeStamp >= nextLevelTriggerTime)
            {
                levelingValueIndex++;
                // FirstTimestampMs is in milliseconds, sample time in seconds; the last leveling
                // value applies to every sample after it.
                nextLevelTriggerTime = (levelingDataList.Length > (levelingValueIndex + 1) ? levelingDataList[levelingValueIndex + 1].FirstTimestampMs / 1000.0 : double.PositiveInfinity);
                driftAngleRoll = levelingDataList[levelingValueIndex].EstimateDriftAngleRoll().Rad;
                driftAnglePitch = levelingDataList[levelingValueIndex].EstimateDriftAnglePitch().Rad;
            }

            dataPoint.ApplyLevelingRotation(driftAngleRoll, driftAnglePitch);
        }

        processTaskList.Progress += 10;

        // Marks the leveling as applied so a repeated call returns early instead of rotating the
        // data twice.
        processTaskList.AccelerometerPreprocessing = true;
    }

    private static void RemoveReverseDrive(List<TrolleyIMUDataPoint> sensorDataList, IList<TrolleyIMUDataPoint> innerPoints, List<IMUPointInfo> innerImuPoints, List<IMUPointInfo> outerImuPoints)
    {
        List<int> indexOf = innerImuPoints
            .Where(x => x.Type == MeasurementPointType.HeightReferenceManualMark || x.Type == MeasurementPointType.HeightReferenceAutoMark)
            .OrderBy(x => x.TimestampMs).Select(x => innerImuPoints.IndexOf(x)).ToList();
        if (!indexOf.Any())
        {
            return;
        }

        // Index 0 is added so the first segment runs from the first inner point to the first
        // height mark.
        indexOf.Insert(0, 0);

        int start = 0;
        double startTime = innerPoints[indexOf[0]].TimeStamp;
        TrolleyIMUDataPoint currentMinimum = sensorDataList[0];

        double lastTime = innerPoints[innerPoints.Count - 1].TimeStamp;

        foreach (var dataPoint in sensorDataList)
        {
            if (dataPoint.TimeStamp >= startTime)
            {
                if (start != 0)
                {
                    if (currentMinimum.UnmodifiedOdometer <
                        innerPoints[indexOf[start - 1]].UnmodifiedOdometer)
                    {
                        // Within each segment between marks, a mark whose sample has a higher
                        // odometer than the lowest one seen after the previous mark is moved to
                        // that lowest sample.
                        innerPoints[indexOf[start - 1]] = currentMinimum;
                    }
                }

                currentMinimum = dataPoint;
                start += 1;

                if (start >= indexOf.Count)
                {
                    if (Math.Abs(startTime - lastTime) < 0.00001)
                    {
                        break;
                    }

                    startTime = lastTime;
                }
                else
                {
                    startTime = innerPoints[indexOf[start]].TimeStamp;
                }
            }
            else
            {
                if (start != 0)
                {
                    if (dataPoint.UnmodifiedOdometer < currentMinimum.UnmodifiedOdometer)
                    {
                        currentMinimum = dataPoint;
                    }
                }
            }
        }

        for (var index = 0; index < indexOf.Count - 1; index++)
        {
            int s = indexOf[index];
            int f = indexOf[index + 1];
            // A mark with a larger odometer than the next one lies in a reversed stretch; it is
            // moved to the outer events and the remaining indexes are shifted down by one.
            if (innerPoints[s].UnmodifiedOdometer > innerPoints[f].UnmodifiedOdometer)
            {
                innerPoints.Remove(innerPoints[s]);
                var tmp1 = innerImuPoints[s];
                innerImuPoints.Remove(tmp1);
                outerImuPoints.Add(tmp1);
                indexOf.Remove(s);
                for (int i = index; i < indexOf.Count; i++)
                {
                    indexOf[i]--;
                }

                // The next pair is checked again because the list just shrank.
                index -= 1;
            }
        }
    }

    /// <summary>
    /// Provides the Seperated arrays of connected IMU points based on the inner/outer points and the event in the measurement (eg. Watch for meausrement line end.watch plot)
    /// </summary>
    /// <param name="imuMeasurementLineInfoList">List of point of interest on the measurement line categorised in innerImuEventPoints and outerImuEventPoints</param>
    /// <returns> array of points - 0: gps points, 1: inner points, 2: outer points</returns>
    private static List<IMUPointInfo>[] GetSeparatedArrays(IList<IMUMeasurementLineInfo> imuMeasurementLineInfoList)
    {
        var outerGnssStartAndStopPoints = new List<IMUPointInfo>();
        var innerImuPointsInfo = new List<IMUPointInfo>();
        var outerImuPointsInfo = new List<IMUPointInfo>();

        //consider the innerImuEventPoints of each line
        foreach (var line in imuMeasurementLineInfoList)
        {
            if (line == null || line.Points == null)
            {
                throw new ArgumentNullException();
            }

            var pointInfoList = line.Points;

            int pointInfoCount = pointInfoList.Count;
            if (pointInfoCount < 2)
            {
                throw new ArgumentException("Empty MeasurementPoints");
            }

            IMUPointInfo startPoint = pointInfoList[0];
            IMUPointInfo endPoint = pointInfoList[pointInfoList.Count - 1];

            if (startPoint.Type != MeasurementPointType.StartPoint)
            {
                throw new ArgumentException("Unexpected type of startPoint: " + startPoint.Type);
            }

            if ((endPoint.Type != MeasurementPointType.StopPoint) &&
                (endPoint.Type != MeasurementPointType.StartPoint))
            {
                throw new ArgumentException("Unexpected type of endPoint: " + endPoint.Type);
            }

            outerGnssStartAndStopPoints.Add(startPoint);
            outerGnssStartAndStopPoints.Add(endPoint);

            outerGnssStartAndStopPoints.AddRange(pointInfoList.Where(p => p.Type == MeasurementPointType.GNSSPoint));

            // The sign of travel, +1 or -1, makes the range test work for lines driven with
            // falling odometer; it is 0 when start and end odometer match, which puts every typed
            // point inside.
            int posMult = Math.Sign(endPoint.OdometerRaw - startPoint.OdometerRaw);
            double firstOdo = posMult * startPoint.OdometerRaw;
            double lastOdo = posMult * endPoint.OdometerRaw;

            foreach (var measurePoint in pointInfoList)
            {
                double odoMeasurePoint = posMult * measurePoint.OdometerRaw;

                // Pause and scan events are always inner, even when they lie outside the
                // start/stop odometer range.
                bool specialPointCondition = measurePoint.Type == MeasurementPointType.MeasurementPauseStart ||
                    measurePoint.Type == MeasurementPointType.MeasurementPauseEnd ||
                    measurePoint.Type == MeasurementPointType.IMSScanStart ||
                    measurePoint.Type == MeasurementPointType.IMSScanStop;

                bool measurementPointCondition = odoMeasurePoint >= firstOdo &&
                                                odoMeasurePoint <= lastOdo &&
                                                measurePoint.Type != default(MeasurementPointType);

                if (specialPointCondition || measurementPointCondition)
                {
                    innerImuPointsInfo.Add(measurePoint);
                }
                else // reference and gauge switch positions
                {
                    outerImuPointsInfo.Add(measurePoint);
                }

            }
        }

        return new List<IMUPointInfo>[] { outerGnssStartAndStopPoints, innerImuPointsInfo, outerImuPointsInfo };
    }
}
