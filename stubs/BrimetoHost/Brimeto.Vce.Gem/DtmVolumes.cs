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
        }

        /// <summary>The results of one computation.</summary>
        public class Results
        {
        }
    }
}
