// Stand-in for Infragistics.Win.UltraWinGrid.Activation of the Infragistics WinForms controls: the values the parts name.

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation
    {
        AllowEdit,
        ActivateOnly,
        NoEdit,
        Disabled,
    }
}
