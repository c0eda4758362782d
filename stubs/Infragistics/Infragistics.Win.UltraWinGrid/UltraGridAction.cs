// Stand-in for Infragistics.Win.UltraWinGrid.UltraGridAction of the Infragistics WinForms controls: the keyboard-like
// actions a program asks a grid to perform.
namespace Infragistics.Win.UltraWinGrid
{
    public enum UltraGridAction
    {
        AboveCell,
        BelowCell,
        CommitRow,
        DeactivateCell,
        EnterEditMode,
        ExitEditMode,
        UndoRow,
        UndoCell,
    }
}
