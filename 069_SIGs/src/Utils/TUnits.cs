using System.Runtime.InteropServices;
using Utils.Units;

namespace Utils
{
    /// <summary>
    /// Pack = 1 keeps the layout byte-exact. The explicit pad byte fixes the total size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TUnits
    {
        // Settings for units used to display screen coordinates
        public TAngleUnit Angle;
        public TDistanceUnit Distance;

        // The grade unit setting
        public TGradeUnit Grade;
        /// <summary>
        /// This is padding only and carries no setting.
        /// </summary>
        public byte __PadByte;
    }
}
