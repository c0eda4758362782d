// Stand-in for the result of Brimeto.Vce.MobileMapping.Jobs.ScanProcessor of the host application's SDK: the log lines the scan generation wrote.
using System.Collections.Generic;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScanProcessorResult
    {
        public List<string> JobLog { get; } = new List<string>();
    }
}
