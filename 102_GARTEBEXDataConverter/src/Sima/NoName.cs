namespace GARTEBEX.Data.Converter.Sima
{
    /// <summary>
    /// What an imported point without a name is given.
    /// </summary>
    public enum NoName
    {
        BLANKID,
        RANDOMBLANKPLACEHOLDER,
    }
}
