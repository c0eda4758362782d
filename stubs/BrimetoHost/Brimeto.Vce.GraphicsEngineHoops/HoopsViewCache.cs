// Stand-in for Brimeto.Vce.GraphicsEngineHoops.HoopsViewCache of the host application's graphics engine: the point cloud
// display settings its views share (intensity mapping, colour of points out of range), kept for the views to read.
namespace Brimeto.Vce.GraphicsEngineHoops
{
    public class HoopsViewCache
    {
        /// <summary>Intensities mapped onto the display range (threshold, maximum); null when no mapping is set.</summary>
        public static System.Tuple<int, int> IntensityMapping { get; private set; }

        public static System.Windows.Media.Color ColorOutOfRange { get; set; } = System.Windows.Media.Colors.Black;

        public static void SetIntensityMapping(int intensityThreshold, int maximumIntensity)
        {
            IntensityMapping = System.Tuple.Create(intensityThreshold, maximumIntensity);
        }

        public static void ResetIntensityMapping()
        {
            IntensityMapping = null;
        }
    }
}
