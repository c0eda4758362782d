namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    /// <summary>
    /// Kind of a vertical point: a station, a circular curve or a PVI.
    /// </summary>
    public enum ePviType
    {
        POT_STA,
        POT_CIRC,
        POT_PVI,
    }
}
