// Stand-in for Microsoft.Reporting.WinForms.HyperlinkEventArgs (a followed report hyperlink, cancellable).
using System.ComponentModel;

namespace Microsoft.Reporting.WinForms
{
    public class HyperlinkEventArgs : CancelEventArgs
    {
        public HyperlinkEventArgs(string hyperlink)
        {
            Hyperlink = hyperlink;
        }

        public string Hyperlink { get; }
    }
}
