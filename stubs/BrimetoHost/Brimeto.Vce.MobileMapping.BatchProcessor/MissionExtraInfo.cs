// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.MissionExtraInfo of the host application's SDK: what a batch execution takes from a mission database: the runs to process and the calibration file.
using System.Collections.Generic;

namespace Brimeto.Vce.MobileMapping.BatchProcessor
{
    public class MissionExtraInfo
    {
        public List<int> RunIds { get; set; } = new List<int>();

        public string CalibrationFile { get; set; }
    }
}
