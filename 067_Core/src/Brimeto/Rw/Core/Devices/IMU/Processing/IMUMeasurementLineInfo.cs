using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.Devices.IMU.Processing;
using Brimeto.Rw.Core.IMU.Models.Config;
using Brimeto.Rw.Core.IMU.Models.Measurements;

namespace Brimeto.Rw.Core.Devices.IMU.Processing
{
    /// <summary>
    /// Information class for a measurementLine
    /// </summary>
    public class IMUMeasurementLineInfo
    {
        private IList<IMUPointInfo> points;
        private LevelingData[] levelingList;
        private CalibrationData calibrationData;

        /// <summary>
        /// List of measurementPoints
        /// </summary>
        public IList<IMUPointInfo> Points {get => points;
            private set => points = value;
        }
        /// <summary>
        /// Selected leveling
        /// </summary>
        public LevelingData Leveling => LevelingList.FirstOrDefault();
        /// <summary>
        /// List of all available leveling
        /// </summary>
        public LevelingData[] LevelingList {get => levelingList;
            private set => levelingList = value;
        }
        /// <summary>
        /// Selected calibration	
        /// </summary>
        public CalibrationData CalibrationData {get => calibrationData;
            private set => calibrationData = value;
        }

        /// <summary>
        /// Convert a measurement line from SD library to IMU-Windows library
        /// </summary>
        public static IMUMeasurementLineInfo ConvertMeasurementLine(MeasurementLine line)
        {
            // Every point receives an empty code, since the source line provides none.
            return new IMUMeasurementLineInfo(line.Points.Select(p => new IMUPointInfo(p, string.Empty)).ToList(),
                line.LevelingData, line.CalibrationData);
        }

        /// <summary>
        /// A missing high-precision calibration results in a null calibration rather than an
        /// exception.
        /// </summary>
        private static CalibrationData GetCalibration(CalibrationDataHp calibrationHp)
        {
            if (calibrationHp != null)
            {
                return calibrationHp.GetCalibrationData();
            }
            return null;
        }

        /// <summary>
        /// Constructor for a measurementline for a Hp measurement
        /// </summary>
        public IMUMeasurementLineInfo(IList<IMUPointInfo> measurementPoints, LevelingData leveling, CalibrationData calibration)
        {
            CalibrationData = calibration;
            // A null leveling becomes an empty array, so LevelingList and Leveling can be read
            // without null checks.
            LevelingList = leveling == null ? new LevelingData[0] : new LevelingData[] { leveling };
            Points = measurementPoints;
        }
        /// <summary>
        /// Constructor for a measurementline for any measurement type
        /// </summary>
        public IMUMeasurementLineInfo(IList<IMUPointInfo> measurementPoints, LevelingData[] leveling, CalibrationDataHp calibrationHp)
            : this(measurementPoints, leveling, GetCalibration(calibrationHp))
        {
        }
        /// <summary>
        /// Constructor for a measurementline for any measurement type
        /// </summary>
        public IMUMeasurementLineInfo(IList<IMUPointInfo> measurementPoints, LevelingData[] leveling, CalibrationData calibration)
        {
            CalibrationData = calibration;
            // A null array becomes an empty one; a supplied array is stored as given, so later
            // changes by the caller are visible here.
            LevelingList = leveling ?? new LevelingData[0];
            Points = measurementPoints;
        }
    }
}
