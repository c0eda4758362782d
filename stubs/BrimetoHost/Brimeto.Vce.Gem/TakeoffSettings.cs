// Stand-in for Brimeto.Vce.Gem.TakeoffSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>The project's takeoff settings.</summary>
    public class TakeoffSettings
    {
        /// <summary>A warning the takeoff found at a place (an area it could not compute, for example).</summary>
        public class TakeoffFlags
        {
        }

        /// <summary>One strata surface of the takeoff and its material.</summary>
        public class StrataSurfaceInfo
        {
        }
    }
}
