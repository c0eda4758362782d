// Stand-in for Brimeto.Vce.Data.ComputationEngine.Reporting.LogMessage of the host application's SDK: one message of an import log.
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.Data.ComputationEngine.Reporting
{
    public class LogMessage
    {
        public LogMessage(LogReportMessageType type, string message) { Type = type; Message = message; }
        public LogReportMessageType Type { get; }
        public string Message { get; }
    }
}
