// Stand-in for Infragistics.Win.UltraWinGrid.AllowColMoving of the Infragistics WinForms controls: whether columns can be moved.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowColMoving
    {
        Default,
        NotAllowed,
        WithinBand,
        WithinGroup,
    }
}
