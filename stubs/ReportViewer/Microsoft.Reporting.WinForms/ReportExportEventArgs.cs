// Stand-in for Microsoft.Reporting.WinForms.ReportExportEventArgs of the WinForms report viewer: the format a report is exported to.
using System.ComponentModel;

namespace Microsoft.Reporting.WinForms
{
    public sealed class ReportExportEventArgs : CancelEventArgs
    {
        public ReportExportEventArgs(RenderingExtension extension) { Extension = extension; }
        public RenderingExtension Extension { get; }
    }
}
