// Stand-in for Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler of the Infragistics WinForms controls.
namespace Infragistics.Win.UltraWinToolbars
{
    public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);
}
