// Stand-in for Brimeto.Vce.Data.ComputationEngine.Reporting.ReportGenerator of the host application's SDK: writes a computation's messages into the log.
using System.Collections.Generic;

namespace Brimeto.Vce.Data.ComputationEngine.Reporting
{
    public static class ReportGenerator
    {
        public static void GenerateErrorsAndWarningsReport(ComputationLog log, IEnumerable<string> messages)
        {
            if (log != null && messages != null)
                log.Entries.AddRange(messages);
        }
    }
}
