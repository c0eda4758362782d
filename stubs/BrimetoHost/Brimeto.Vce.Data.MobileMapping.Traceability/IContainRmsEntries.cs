// Stand-in for Brimeto.Vce.Data.MobileMapping.Traceability.IContainRmsEntries of the host application's SDK: a group of RMS values.
using System.Collections.Generic;

namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public interface IContainRmsEntries
    {
        IEnumerable<RmsEntry> StatisticValues { get; }
    }
}
