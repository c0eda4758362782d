/*
 * Holds the crack detection settings, with defaults of sensitivity 50, resolution 0.05, segment
 * length 60 and low-light mode off.
 */
namespace GARTEBEX.Imaging.Model
{
    public class CrackMeasurementParameters
    {
        public int DetectionSensitivity { get; set; } = 50;
        public float Resolution { get; set; } = 0.05f;
        public int CrackSegmentLength { get; set; } = 60;

        public CrackMeasurementParameters() { }

        public CrackMeasurementParameters(CrackMeasurementParameters other) { DeepCloneMembers(other); }
        /// <summary>
        /// If True, the crack detection algorithm will use the Low Light mode. False, otherwise.
        /// </summary>
        public bool UseLowLightMode { get; set; }

        /// <summary>
        /// A null source returns early, so the copy keeps the initializer defaults instead of
        /// copying anything.
        /// </summary>
        private void DeepCloneMembers(CrackMeasurementParameters other)
        {
            if (other == null)
            {
                return;
            }
            this.DetectionSensitivity = other.DetectionSensitivity;
            this.UseLowLightMode = other.UseLowLightMode;
            this.Resolution = other.Resolution;
            this.CrackSegmentLength = other.CrackSegmentLength;
        }
    }
}
