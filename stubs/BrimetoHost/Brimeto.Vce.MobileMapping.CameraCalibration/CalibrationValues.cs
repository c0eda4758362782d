// Stand-in for Brimeto.Vce.MobileMapping.CameraCalibration.CalibrationValues of the host application's SDK: a capture
// device's boresight angles (roll, pitch, heading, radians), where they came from, a name and when they were made.
using System;

namespace Brimeto.Vce.MobileMapping.CameraCalibration
{
    public class CalibrationValues
    {
        public enum CalibrationValueType
        {
            Manual
        }

        public CalibrationValues(CalibrationValueType type, double roll, double pitch, double heading, string name, DateTime timestamp)
        {
            Type = type;
            Roll = roll;
            Pitch = pitch;
            Heading = heading;
            Name = name;
            Timestamp = timestamp;
        }

        public CalibrationValueType Type { get; }
        public double Roll { get; }
        public double Pitch { get; }
        public double Heading { get; }
        public string Name { get; }
        public DateTime Timestamp { get; }
    }
}
