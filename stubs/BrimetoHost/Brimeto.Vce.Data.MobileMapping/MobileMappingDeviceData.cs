// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingDeviceData of the host application's SDK: the data a capture device recorded during a run.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingDeviceData : EntityBase
    {
        public MobileMappingDeviceData(uint serialNumber)
            : base(serialNumber)
        {
        }
    
        /// <summary>How the data is shown, the side its camera looks to, and the file of its raw data.</summary>
        public Brimeto.Vce.Data.MobileMapping.Visualization.MobileMappingRunVisualizationMode VisualizationMode { get; set; }
        public Brimeto.Vce.Data.MobileMapping.Visualization.ObliqueCameraOrientation Orientation { get; set; }
        public string RawFilePath { get; set; }
    }
}
