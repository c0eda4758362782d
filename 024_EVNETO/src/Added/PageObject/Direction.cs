namespace EVNETO.PageObject
{
    /// <summary>
    /// Side of a symbol a connection point faces. Stored as an Int32 in extended data.
    /// </summary>
    public enum Direction
    {
        Top,
        Bottom,
        Left,
        Right,
    }
}
