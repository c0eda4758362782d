namespace EVNETO.GUI.Control
{
    /// <summary>The header check box of a column was clicked; state is its new check state.</summary>
    public delegate void CheckBoxClickedHandler(int columnIndex, bool state);
}
