// Stand-in for Microsoft.Reporting.WinForms.SubreportProcessingEventHandler (the report viewer's subreport event).
namespace Microsoft.Reporting.WinForms
{
    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);
}
