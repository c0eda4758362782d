using Brimeto.Rw.Core.Devices.IMU.Processing;
using Brimeto.Rw.Core.IMU.Models.Measurements;

namespace Brimeto.Rw.Core.Devices.IMU.Processing
{
    /// <summary>
    /// Information class to for a measurementPoint
    /// </summary>
    public class IMUPointInfo
    {
        private MeasurementPointType type;
        private string pointNo;
        private int timestampMs;
        private string code;
        private int odometerRaw;
        private double inclination;
        private Side heightReference;
        private Side positionReference;

        /// <summary>
        /// Measurement point type
        /// </summary>
        public MeasurementPointType Type { get => type;
            private set => type = value;
        }
        /// <summary>
        /// Point number
        /// </summary>
        public string PointNo { get => pointNo;
            private set => pointNo = value;
        }
        /// <summary>
        /// Measurement time in ms
        /// </summary>
        public int TimestampMs { get => timestampMs;
            private set => timestampMs = value;
        }
        /// <summary>
        /// Code of the measurement point
        /// </summary>
        public string Code { get => code;
            private set => code = value;
        }
        /// <summary>
        /// Raw odometer value from encoder
        /// </summary>
        public int OdometerRaw { get => odometerRaw;
            private set => odometerRaw = value;
        }
        /// <summary>
        /// Inclination of the trolley at the time of measurement.
        /// </summary>
        public double Inclination { get => inclination;
            private set => inclination = value;
        }
        /// <summary>
        /// Selected height reference
        /// </summary>
        public Side HeightReference { get => heightReference; set => heightReference = value; }
        /// <summary>
        /// Selected position reference
        /// </summary>
        public Side PositionReference { get => positionReference; set => positionReference = value; }
        /// <summary>
        /// Both references are shown once either of them is set; otherwise the shorter format
        /// without references is used.
        /// </summary>
        public override string ToString()
        {
            if (HeightReference != Side.Undefined || PositionReference != Side.Undefined)
                return string.Format(LocalizedStrings.GetString(8477), Type, PointNo, Code, HeightReference, PositionReference);
            return string.Format(LocalizedStrings.GetString(8567), Type, PointNo, Code);
        }

        /// <summary>
        /// Constructor for an IMUPointInfo class for a defined measurementPoint
        /// </summary>
        public IMUPointInfo(string pointNo, MeasurementPointType type, int timestampMs, string code, int odometerRaw, double inclination)
        {
            Type = type;
            PointNo = pointNo;
            TimestampMs = timestampMs;
            Code = code;
            OdometerRaw = odometerRaw;
            Inclination = inclination;
        }
        /// <summary>
        /// Constructor for an IMUPointInfo class for a measurementPoint
        /// </summary>
        public IMUPointInfo(MeasurementPoint measurement, string code)
        {
            PointNo = measurement.PointNo;
            Type = measurement.Type;
            TimestampMs = measurement.TimestampMs;
            Code = code;
            OdometerRaw = measurement.OdometerRaw;
            Inclination = measurement.Inclination;
        }
    }
}
