// Stand-in for the host SDK's scanner data processing options of scan generation (ScanProcessorOptions.TmxProcessing): the noise filter preset chosen.
using Brimeto.Vce.Data.MobileMapping;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class TmxProcessingOptions
    {
        public FilterPreset FilterPreset { get; set; }

        /// <summary>The noise filters' values used.</summary>
        public NoiseFilter FilterOptions { get; set; } = NoiseFilterPresets.GetFilterValueRanges();
        /// <summary>Whether the scanner data are processed into scans.</summary>
        public bool ProcessTmx { get; set; } = true;
    }
}
