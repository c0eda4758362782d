// Stand-in for Brimeto.Vce.UI.Client.SelectionContextMenuHandler of the host application: the member selection's options menu
// of the WinForms panels; the same menu as the WPF one.
namespace Brimeto.Vce.UI.Client
{
    public class SelectionContextMenuHandler : Brimeto.Vce.UI.Controls.Wpf.SelectionContextMenuHandler
    {
    }
}
