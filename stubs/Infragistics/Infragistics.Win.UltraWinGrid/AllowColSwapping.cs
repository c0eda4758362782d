// Stand-in for Infragistics.Win.UltraWinGrid.AllowColSwapping of the Infragistics WinForms controls: whether columns can be swapped.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowColSwapping
    {
        Default,
        NotAllowed,
        WithinBand,
        WithinGroup,
    }
}
