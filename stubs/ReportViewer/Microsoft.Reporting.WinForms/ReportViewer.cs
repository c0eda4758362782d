// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (the WinForms report viewer): a plain control holding its local report; it renders nothing.
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        public ReportViewer()
        {
            LocalReport = new LocalReport();
        }

        public LocalReport LocalReport { get; }

        public bool DocumentMapCollapsed { get; set; }

        /// <summary>Raised when the user follows a hyperlink of the report.</summary>
        public event HyperlinkEventHandler Hyperlink;

        /// <summary>Follows a hyperlink as a click in the report would; true when no handler cancelled it.</summary>
        public bool FollowHyperlink(string hyperlink)
        {
            if (!LocalReport.EnableHyperlinks)
                return false;
            var e = new HyperlinkEventArgs(hyperlink);
            Hyperlink?.Invoke(this, e);
            return !e.Cancel;
        }
    }
}
