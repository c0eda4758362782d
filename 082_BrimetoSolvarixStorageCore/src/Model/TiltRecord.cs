/*
 * Record of float readings and two byte values; Wgs84Phase is created with latitude, longitude and
 * altitude at zero, so it is not null on a new instance.
 */
namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class TiltRecord
    {
        public float HorizontalPrecisionPhase { get; set; }
        public float VerticalPrecisionPhase { get; set; }
        public EarthCoordinateModel Wgs84Phase { get; set; } = new EarthCoordinateModel() { Latitude = 0, Longitude = 0, Altitude = 0};
        public float Roll { get; set; }
        public float Pitch { get; set; }
        public float Yaw { get; set; }
        public float SRoll { get; set; }
        public float SPitch { get; set; }
        public float SYaw { get; set; }
        public byte MagneticDisturbanceDir { get; set; }
        public byte MagneticDisturbanceStr { get; set; }
    }
}
