/*
 * Summarises one IMU run. The constructor validates the sample list, copies counts and calibration
 * offsets, and derives odometer lengths and duration from the first and last samples. It then
 * takes leveling quality and age from the leveling data, and finally computes velocities and pause
 * regions in that order. All values are fixed after construction because every setter is private.
 * The measured points feed the leveling age, the pause count and the exclusion report. The static
 * methods grade a single statistic against fixed tolerances as AllFine, Warning or Error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.IMU.Models.Measurements;
using Brimeto.Rw.Core.Utils;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Devices.IMU.Processing
{
    public class IMUStatistics
    {
        #region Properties

        private int _numImuPoints;
        private double _durationSeconds;
        private double _levelingAgeSeconds;
        private double _dataFrequency;
        /// <summary>
        /// Absolute difference between the unmodified odometer of the first and last sample, not
        /// the distance travelled: readings 10, 4, 12 give 2.
        /// </summary>
        private double _odometerUnmodifiedLength;
        private double _fixedSideOdometerLength;
        private double _mechanicalRollOffset;
        private double _mechanicalPitchOffset;
        private int _numPauseRegions;
        private double _avgVelocity;
        private double _maxVelocity;
        private IList<IMUPointInfo> _removedMeasurementPoints;
        private IList<MeasuredImuPoint> _measuredPoints;
        private IList<IMULineStatistics> _lineStatistics;

        /// <summary>
        /// Angle between the leveling's true acceleration and the Z axis; it is set only when
        /// leveling data is given and otherwise stays 0.
        /// </summary>
        private double _refPointLevelingRotation;
        private double _levelingGyroStdX;
        private double _levelingGyroStdY;
        private double _levelingGyroStdZ;

        public int NumImuPoints
        {
            get { return _numImuPoints; }
            private set { _numImuPoints = value; }
        }

        public double DurationSeconds
        {
            get { return _durationSeconds; }
            private set { _durationSeconds = value; }
        }

        public double LevelingAgeSeconds
        {
            get { return _levelingAgeSeconds; }
            private set { _levelingAgeSeconds = value; }
        }

        public double DataFrequency
        {
            get { return _dataFrequency; }
            private set { _dataFrequency = value; }
        }

        public double OdometerUnmodifiedLength
        {
            get { return _odometerUnmodifiedLength; }
            private set { _odometerUnmodifiedLength = value; }
        }

        public double FixedSideOdometerLength
        {
            get { return _fixedSideOdometerLength; }
            private set { _fixedSideOdometerLength = value; }
        }

        public double MechanicalRollOffset
        {
            get { return _mechanicalRollOffset; }
            private set { _mechanicalRollOffset = value; }
        }

        public double MechanicalPitchOffset
        {
            get { return _mechanicalPitchOffset; }
            private set { _mechanicalPitchOffset = value; }
        }

        public int NumPauseRegions
        {
            get { return _numPauseRegions; }
            private set { _numPauseRegions = value; }
        }

        public double AvgVelocity
        {
            get { return _avgVelocity; }
            private set { _avgVelocity = value; }
        }

        public double MaxVelocity
        {
            get { return _maxVelocity; }
            private set { _maxVelocity = value; }
        }

        /// <summary>
        /// Imu points removed because of warnings.
        /// </summary>
        public IList<IMUPointInfo> RemovedMeasurementPoints
        {
            get { return _removedMeasurementPoints; }
            private set { _removedMeasurementPoints = value; }
        }

        /// <summary>
        /// The points measured by the IMU. Might differ from the number of kit-measured points and could include removed bad points.
        /// </summary>
        public IList<MeasuredImuPoint> MeasuredPoints
        {
            get { return _measuredPoints; }
            private set { _measuredPoints = value; }
        }

        /// <summary>
        /// StartPoint and EndPoint throw when MeasuredPoints is empty, and so does anything that
        /// uses them, such as the pause-region filter.
        /// </summary>
        public MeasuredImuPoint StartPoint => MeasuredPoints.First();
        public MeasuredImuPoint EndPoint => MeasuredPoints.Last();
        /// <summary>
        /// The constructor puts at most one entry in this list; the RefPoint rotation and scale
        /// properties read its last entry.
        /// </summary>
        public IList<IMULineStatistics> LineStatistics
        {
            get { return _lineStatistics; }
            private set { _lineStatistics = value; }
        }

        /// <summary>
        /// Falls back to 0 when the list is null or empty; the vertical rotation and the odometer
        /// scale follow the same rule.
        /// </summary>
        public double RefPointHorizontalRotation => LineStatistics?.Any() == true ? LineStatistics.Last().RefPointHorizontalRotation : 0;
        public double RefPointVerticalRotation => LineStatistics?.Any() == true ? LineStatistics.Last().RefPointVerticalRotation : 0;
        public double RefPointLevelingRotation
        {
            get { return _refPointLevelingRotation; }
            private set { _refPointLevelingRotation = value; }
        }

        public double RefPointOdometerScale => LineStatistics?.Any() == true ? LineStatistics.Last().RefPointOdometerScale : 0;

        public double LevelingGyroStdX
        {
            get { return _levelingGyroStdX; }
            private set { _levelingGyroStdX = value; }
        }

        public double LevelingGyroStdY
        {
            get { return _levelingGyroStdY; }
            private set { _levelingGyroStdY = value; }
        }

        public double LevelingGyroStdZ
        {
            get { return _levelingGyroStdZ; }
            private set { _levelingGyroStdZ = value; }
        }
        #endregion
        /// <summary>
        /// validPoIs must not be null, because ToList throws ArgumentNullException on it;
        /// removedPoIs is stored as given, and GetPointExlusionInfo counts over it.
        /// </summary>
        public IMUStatistics(IList<TrolleyIMUDataPoint> imuData,
                             double dataFrequency,
                             IMUCalibration mechanicalCalibration,
                             LevelingData leveling,
                             IMULineStatistics lineStatistics,
                             IList<IMUPointInfo> removedPoIs,
                             IEnumerable<MeasuredImuPoint> validPoIs)
        {
            if (imuData == null) throw new ArgumentNullException();
            // An empty list is rejected before it is indexed; only the first sample's position is
            // tested for being undefined.
            if (imuData.Count == 0 || imuData[0].Position.IsUndefined) throw new ArgumentException("Invalid IMU data.");

            NumImuPoints = imuData.Count;
            DataFrequency = dataFrequency;
            RemovedMeasurementPoints = removedPoIs;
            MeasuredPoints = validPoIs.ToList();

            // Without calibration both offsets are 0, which falls in the AllFine band of the
            // offset checks.
            if (mechanicalCalibration != null)
            {
                MechanicalRollOffset = mechanicalCalibration.MechanicalRollOffset;
                MechanicalPitchOffset = mechanicalCalibration.MechanicalPitchOffset;
            }
            else
            {
                MechanicalRollOffset = 0;
                MechanicalPitchOffset = 0;
            }

            LineStatistics = new List<IMULineStatistics>();
            if (lineStatistics != null)
                LineStatistics.Add(lineStatistics);

            var startPoint = imuData[0];
            var endPoint = imuData[imuData.Count - 1];
            // Absolute values make the lengths independent of driving direction; the duration is
            // not made absolute, so it comes out negative if the last sample is older than the
            // first.
            OdometerUnmodifiedLength = Math.Abs(startPoint.UnmodifiedOdometer - endPoint.UnmodifiedOdometer);
            FixedSideOdometerLength = Math.Abs(startPoint.ModifiedOdometer - endPoint.ModifiedOdometer);
            DurationSeconds = endPoint.TimeStamp - startPoint.TimeStamp;
            if (leveling != null)
            {
                LevelingGyroStdX = leveling.StdGyroX;
                LevelingGyroStdY = leveling.StdGyroY;
                LevelingGyroStdZ = leveling.StdGyroZ;
                // Uses the StartPoint of the measured points, not the first IMU sample; with no
                // measured points the leveling age is NaN.
                RefPointLevelingRotation = leveling.GetTrueAcceleration().Angle(Vector3D.ZAxis);

                LevelingAgeSeconds = MeasuredPoints.Count > 0 ? (StartPoint.TimestampMs - leveling.LastTimestampMs) / 1000.0 : double.NaN;
                // A leveling timestamp later than the first measured point is clamped to an age of
                // 0. Example: StartPoint at 125000 ms and leveling at 5000 ms give 120 s.
                LevelingAgeSeconds = LevelingAgeSeconds < 0 ? 0 : LevelingAgeSeconds;
            }
            else            
            {
                // Without leveling data the gyro deviations and the age are NaN; the
                // LevelingAgeSeconds check grades NaN as AllFine because every comparison with NaN
                // is false.
                LevelingGyroStdZ = LevelingGyroStdY = LevelingGyroStdX = LevelingAgeSeconds = double.NaN;
            }

            // Velocities use all raw samples, while pause regions use only the measured points.
            CalculateVelocities(imuData);
            CalculateNumPauseRegions(MeasuredPoints);
        }

        /// <summary>
        /// The result count is the measured points of the type minus the removed points of that
        /// type: 10 measured and 2 removed give 8.
        /// </summary>
        public RemovedPointOfInterestInfo GetPointExlusionInfo(MeasurementPointType type)
        {
            int numExcluded = RemovedMeasurementPoints.Count(a => a.Type == type);
            int numMeasurementsInFile = MeasuredPoints.Count(a => a.Type == type);
            int numInResult = numMeasurementsInFile - numExcluded;
            return new RemovedPointOfInterestInfo(type, numExcluded, numInResult);
        }

        public static bool PropertyHasWarnings(double value, IMUStatisticProperty property)
        {
            // Uses an ordered comparison, so it is true for Warning and for any state whose enum
            // value is above it.
            if (GetPropertyErrorState(value, property) >= StatisticsPropertyErrorState.Warning) return true;
            return false;
        }
        public static bool PropertyHasErrors(double value, IMUStatisticProperty property)
        {
            if (GetPropertyErrorState(value, property) == StatisticsPropertyErrorState.Error) return true;
            return false;
        }
        
        /// <summary>
        /// Each case picks the check and limits for one statistic; a property with no case gets
        /// AllFine.
        /// </summary>
        public static StatisticsPropertyErrorState GetPropertyErrorState(double propertyValue, IMUStatisticProperty property)
        {
            switch (property)
            {
                case IMUStatisticProperty.MechanicalRollOffset:
                    // Centred on 0, beyond ±0.1 is a Warning and beyond ±0.6 an Error, so an
                    // offset of 0.3 gives Warning.
                    return MaxBoundCheck(propertyValue, 0, 0.1, 0.6);
                case IMUStatisticProperty.MechanicalPitchOffset:
                    return MaxBoundCheck(propertyValue, 0, 0.1, 0.6);
                case IMUStatisticProperty.LevelingAgeSeconds:
                    // Upper limits only: more than 600 s since leveling is a Warning, more than
                    // 1800 s an Error.
                    return MinBoundCheck(propertyValue, 600, 1800);
                case IMUStatisticProperty.AvgVelocity:
                    // Centred on 1.2 with tolerances 0.8 and 1.2: AllFine from 0.4 to 2.0, Warning
                    // out to 0 and 2.4, Error beyond that.
                    return MaxBoundCheck(propertyValue, 1.2, 0.8, 1.2);
                case IMUStatisticProperty.NumSwitchRegions:
                    // More than 2 regions is a Warning, more than 3 an Error.
                    return MinBoundCheck(propertyValue, 2, 3);
                case IMUStatisticProperty.RefPointOdometerScale:
                    // Scale centred on 1: 1.02 is a Warning, 1.06 an Error.
                    return MaxBoundCheck(propertyValue, 1,0.01, 0.05);
                case IMUStatisticProperty.NumTotalImuPoints:
                    // Negating turns the upper-limit check into a lower limit. Fewer than 1000
                    // points is a Warning and fewer than 100 an Error; 500 points give -500, which
                    // exceeds -1000 but not -100, so Warning.
                    return MinBoundCheck(-propertyValue, -1000, -100);
                default:
                    return StatisticsPropertyErrorState.AllFine;
            }
        }

        /// <summary>
        /// Treats b as the upper warning bound and c as the upper error bound; the error test runs
        /// first, so a value over both reports Error. A value equal to a bound passes.
        /// </summary>
        private static StatisticsPropertyErrorState MinBoundCheck(double a, double b, double c)
        {
            if (a > c) return StatisticsPropertyErrorState.Error;
            if (a > b) return StatisticsPropertyErrorState.Warning;
            return StatisticsPropertyErrorState.AllFine;
        }

        /// <summary>
        /// Measures how far a lies from the centre b: farther than d is an Error, farther than c a
        /// Warning, and distances equal to a tolerance pass.
        /// </summary>
        private static StatisticsPropertyErrorState MaxBoundCheck(double a, double b, double c, double d)
        {
            if (a > b + d || a < b - d) return StatisticsPropertyErrorState.Error;
            if (a > b + c || a < b - c) return StatisticsPropertyErrorState.Warning;

            return StatisticsPropertyErrorState.AllFine;
        }

        private void CalculateVelocities(IList<TrolleyIMUDataPoint> data)
        {
            // Uses 1 as the minimum window, in the units of TimeStamp, which are seconds going by
            // DurationSeconds.
            CalculateVelocities(data, 1);
        }

        private void CalculateVelocities(IList<TrolleyIMUDataPoint> data, double deltaT)
        {
            //  velocity points
            Func<TrolleyIMUDataPoint, TrolleyIMUDataPoint, double> calcVelocity = (a, b) => (a.UnmodifiedOdometer - b.UnmodifiedOdometer) / (a.TimeStamp - b.TimeStamp);
            var velocities = new OnlineStatistics();

            // The first sample starts as the anchor, so the first pass compares it with itself,
            // finds a zero gap and skips.
            var previousPoint = data.First();
            foreach (var point in data)
            {
                var deltaTime = point.TimeStamp - previousPoint.TimeStamp;
                // Samples closer than deltaT to the anchor are skipped, so each velocity spans at
                // least deltaT. Example: times 0, 0.5, 1.0, 1.6 with odometer 0, 0.4, 0.9, 1.5
                // yield one value, 0.9, at 1.0, because 1.6 is only 0.6 after the new anchor.
                if (deltaTime < deltaT) continue;

                // The absolute value makes driving in reverse still count as speed.
                velocities.AddData(System.Math.Abs(calcVelocity(point, previousPoint)));

                previousPoint = point;
            }
            // When no window reaches deltaT, a single velocity over the whole span, from first to
            // last sample, is used instead; this value is not made absolute.
            if (velocities.Count == 0 && data.Count >= 2)
            {
                velocities.AddData(calcVelocity(data.Last(), data.First()));
            }

            // Mean and Max come from the first component of the OnlineStatistics accumulator.
            AvgVelocity = velocities.Mean[0];
            MaxVelocity = velocities.Max[0];
        }

        private void CalculateNumPauseRegions(IList<MeasuredImuPoint> measuredPoints)
        {
            if (measuredPoints == null) { NumPauseRegions = 0; return; }

            // Where is lazy, so with an empty list the predicate that reads StartPoint and
            // EndPoint never runs, and the count falls to 0. Only points strictly between the
            // first and last measured point count, so a pause at either end is ignored.
            var pois = measuredPoints.Where(IsBetweenStartAndEnd)?.ToList();
            if (pois == null || pois.Any() == false) { NumPauseRegions = 0; return; }

            // Two pause starts and two pause ends in range give 2; two starts and one end throw
            // InvalidDataException.
            NumPauseRegions = GetNumRegionsOfType(pois, MeasurementPointType.MeasurementPauseStart);
        }

        /// <summary>
        /// Counts the regions starting with the given point type. The number of region starts and region ends has to be equal, otherwise the data is invalid.
        /// </summary>
        private static int GetNumRegionsOfType(List<MeasuredImuPoint> pois, MeasurementPointType length)
        {
            int numRegionStarts = pois.Count(a => a.Type == length);
            // The matching end type is taken as the enum value one above the start type, through a
            // byte cast.
            int numRegionEnds = pois.Count(a => a.Type == (MeasurementPointType)((byte)length + 1));

            var result = numRegionStarts == numRegionEnds ? numRegionStarts : throw new System.IO.InvalidDataException("RegionStarts and RegionEnds have to be equal");
            return result;
        }

        private bool IsBetweenStartAndEnd(MeasuredImuPoint poi)
        {
            // The strict comparisons exclude points whose timestamp equals that of the first or
            // last measured point.
            return poi.TimestampMs > StartPoint.TimestampMs && poi.TimestampMs < EndPoint.TimestampMs;
        }
    }
}
