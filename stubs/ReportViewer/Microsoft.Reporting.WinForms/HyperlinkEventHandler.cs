// Stand-in for Microsoft.Reporting.WinForms.HyperlinkEventHandler (the report viewer's hyperlink event).
namespace Microsoft.Reporting.WinForms
{
    public delegate void HyperlinkEventHandler(object sender, HyperlinkEventArgs e);
}
