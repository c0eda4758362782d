namespace Takeoff.Reports
{
    /// <summary>
    /// Tells how many charts a graph package holds: none, one, or several.
    /// </summary>
    public enum ChartType
    {
        None,
        Single,
        Multiple,
    }
    /// <summary>
    /// Kind of drawn element in a graph; Unknown is the default value.
    /// </summary>
    public enum GraphItemType
    {
        Unknown,
        XLine,
        StationText,
        Grid,
        GridText
    }
    /// <summary>
    /// Grid line direction; Unknown is the default value.
    /// </summary>
    public enum GridType
    {
        Unknown,
        Horizontal,
        Vertical,
    }
}
