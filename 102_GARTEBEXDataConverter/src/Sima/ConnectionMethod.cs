namespace GARTEBEX.Data.Converter.Sima
{
    /// <summary>
    /// Where imported cross sections go: the alignment picked in the settings (its template
    /// points) or the alignment found from the route.
    /// </summary>
    public enum ConnectionMethod
    {
        TEMPLATEPOINTS,
        AUTOMATIC,
    }
}
