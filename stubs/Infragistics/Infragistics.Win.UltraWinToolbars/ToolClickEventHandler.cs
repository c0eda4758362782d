// Stand-in for Infragistics.Win.UltraWinToolbars.ToolClickEventHandler of the Infragistics WinForms controls: the handler of a toolbars manager's ToolClick event.
namespace Infragistics.Win.UltraWinToolbars
{
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
}
