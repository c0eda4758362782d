// Stand-in for Infragistics.Win.UltraWinGrid.UltraGridAction of the Infragistics WinForms controls: the actions PerformAction carries out.
namespace Infragistics.Win.UltraWinGrid
{
    public enum UltraGridAction
    {
        EnterEditMode,
        ExitEditMode,
        CommitRow,
        UndoRow,
        UndoCell,
    }
}
