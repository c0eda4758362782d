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
    
        /// <summary>The run the data was recorded in, and its mission.</summary>
        public MobileMappingRun2 Run => GetSite() as MobileMappingRun2;
        public MobileMappingMission ContainingMission => Run?.ContainingMission;

        /// <summary>Set while the data's original mission database must be found again.</summary>
        public bool RequestForLinkRepair { get; set; }

        /// <summary>Raised, with the device data as sender, when its original mission database is not where it was.</summary>
        public static event System.EventHandler OriginalBravibexDataSourceInvalidEvent;

        public void RaiseOriginalDataSourceInvalid() => OriginalBravibexDataSourceInvalidEvent?.Invoke(this, System.EventArgs.Empty);

        /// <summary>The kind of capture device that recorded the data.</summary>
        public MobileMappingDeviceType DeviceType { get; set; }
    }
}
