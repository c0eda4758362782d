namespace EVNETO.PageObject
{
    /// <summary>
    /// Whether a circuit symbol lies inside or outside its location box (0 when not set).
    /// </summary>
    public enum LocationInOut
    {
        None = 0,
        In = 1,
        Out = 2,
    }
}
