// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ScanRecoveryOptions of the host application's SDK: the options of the recovery of scans a broken processing left unfinished.
namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScanRecoveryOptions : ScanProcessorOptions
    {
        /// <summary>Whether the scanners' preview calibrations are used.</summary>
        public bool UsePreviewCalibrations { get; set; }
    }
}
