// Stand-in for the RMS of a scanner pair on a run in the host SDK's scanner calibration result.
using System.Collections.Generic;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScannerPairRms
    {
        public MobileMappingCaptureDevice ScannerA { get; set; }

        public MobileMappingCaptureDevice ScannerB { get; set; }

        /// <summary>The serial number of the run the pair was compared on.</summary>
        public uint RunSerial { get; set; }

        public List<RmsEntry> StatisticValues { get; } = new List<RmsEntry>();
    }
}
