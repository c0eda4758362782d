// Stand-in for the host's Vis SDK: the floating note window that shows usage tips (one for the application). Its text
// comes as XAML (a FlowDocument or any element); the note shows it read-only.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;

namespace Brimeto.Vis.UI.Core
{
    public class CDlgStickyNote : Window
    {
        private static CDlgStickyNote s_oCurrent;

        public static CDlgStickyNote GetCurrent(bool bCreate)
        {
            if (s_oCurrent == null && bCreate)
            {
                s_oCurrent = new CDlgStickyNote();
                s_oCurrent.Closed += (s, e) => s_oCurrent = null;
            }
            return s_oCurrent;
        }

        public CDlgStickyNote()
        {
            Width = 320;
            Height = 240;
            ShowInTaskbar = false;
            WindowStyle = WindowStyle.ToolWindow;
        }

        /// <summary>Shows the XAML given as the note's content (a FlowDocument goes into a read-only viewer).</summary>
        public void LoadFromXaml(string sXaml)
        {
            object oContent = XamlReader.Parse(sXaml);
            Content = oContent is FlowDocument oDocument ? new FlowDocumentScrollViewer { Document = oDocument } : oContent;
        }

        public void ShowHelp()
        {
            Show();
            Activate();
        }
    }
}
