namespace GARTEBEX.Data.Converter.Sima
{
    /// <summary>
    /// Where imported cross sections go: the alignment of their route (TEMPLATEPOINTS) or the alignment picked in
    /// the settings (AUTOMATIC: the settings open the alignment picker only for it).
    /// </summary>
    public enum ConnectionMethod
    {
        TEMPLATEPOINTS,
        AUTOMATIC,
    }
}
