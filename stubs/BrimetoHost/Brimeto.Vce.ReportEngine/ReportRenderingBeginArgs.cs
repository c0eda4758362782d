// Stand-in for Brimeto.Vce.ReportEngine.ReportRenderingBeginArgs of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.ReportEngine
{
    /// <summary>Arguments of the start of a report's rendering; a report that renders itself (e.g. through its own command)
    /// sets Cancel so the engine renders nothing (the reports also take them as cancel-event arguments).</summary>
    public class ReportRenderingBeginArgs : System.ComponentModel.CancelEventArgs
    {
        public ReportRenderingBeginArgs() { }

        public ReportRenderingBeginArgs(IReportRenderingContext reportRenderingContext) { ReportRenderingContext = reportRenderingContext; }

        /// <summary>Set by a report that renders itself (e.g. through its own command) so the engine renders nothing.</summary>
        public bool Cancel { get; set; }

        /// <summary>The context the report renders into.</summary>
        public IReportRenderingContext ReportRenderingContext { get; }
    }
}
