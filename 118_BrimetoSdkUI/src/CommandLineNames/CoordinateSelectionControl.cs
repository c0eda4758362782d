namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// What the user may change in a coordinate edit control.
    /// </summary>
    [System.Flags]
    public enum CoordinateSelectionControl
    {
        None = 0,
        ModifyDimension = 1,
    }
}
