// Stand-in for Brimeto.Vce.Data.MobileMapping.Traceability.RegistrationResultWithRmsStatistics of the host application's SDK: a registration's result with the RMS values it found along the trajectory.
using System.Collections.Generic;

namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public class RegistrationResultWithRmsStatistics : IContainRmsEntries
    {
        public List<RmsEntry> Entries { get; } = new List<RmsEntry>();

        public IEnumerable<RmsEntry> StatisticValues => Entries;
    }
}
