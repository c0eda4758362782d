// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ScannerCalibrationRmsValues of the host application's SDK: the RMS values a
// scanner calibration check found along a run's trajectory, in time order.
using System.Collections.Generic;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScannerCalibrationRmsValues : IContainRmsEntries
    {
        public ScannerCalibrationRmsValues(MobileMappingRun2 run, TrajectoryVersion trajectoryVersion, List<RmsEntry> values)
        {
            Run = run;
            TrajectoryVersion = trajectoryVersion;
            StatisticValues = values;
        }

        public MobileMappingRun2 Run { get; }

        public TrajectoryVersion TrajectoryVersion { get; }

        public IEnumerable<RmsEntry> StatisticValues { get; }

        public override string ToString() => Run?.Name ?? base.ToString();
    }
}
