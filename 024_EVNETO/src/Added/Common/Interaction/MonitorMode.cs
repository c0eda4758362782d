namespace EVNETO.Common.Interaction
{
    /// <summary>
    /// What the wiring point monitor is following: a wire started in empty space or one started
    /// from a symbol's connection point.
    /// </summary>
    public enum MonitorMode
    {
        EmptySpace,
        Symbol,
    }
}
