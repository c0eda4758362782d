// Stand-in for Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler of the Infragistics WinForms controls (not served).
namespace Infragistics.Win.UltraWinTabControl
{
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
}
