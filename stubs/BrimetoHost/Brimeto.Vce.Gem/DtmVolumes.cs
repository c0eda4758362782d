// Stand-in for Brimeto.Vce.Gem.DtmVolumes of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>Surface-to-surface volume computation: its settings, methods, summary levels and results.</summary>
    public class DtmVolumes
    {
        /// <summary>How the volume between two surfaces is computed.</summary>
        public enum Method
        {
            methodSurface,
            ZStep,
        }

        /// <summary>How much detail a computation's summary keeps.</summary>
        public enum Summary
        {
            NONE,
            Detail,
        }

        /// <summary>The settings of one computation.</summary>
        public class Settings
        {
            /// <summary>How the two surfaces are met (straight down by default).</summary>
            public SurfaceIntersectMethod intersectMethod;
        }

        /// <summary>The results of one computation.</summary>
        public class Results
        {
            /// <summary>Plan areas where the second surface is below, above and level with the first.</summary>
            public double areaCut;
            public double areaFill;
            public double areaZero;
            /// <summary>Cut and fill volumes, one for each summary level.</summary>
            public double[] volumesCut = new double[0];
            public double[] volumesFill = new double[0];
        }
    }
}
