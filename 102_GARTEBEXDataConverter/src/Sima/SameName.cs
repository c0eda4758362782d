namespace GARTEBEX.Data.Converter.Sima
{
    /// <summary>
    /// What an imported point whose name is already taken is given.
    /// </summary>
    public enum SameName
    {
        BLANKID,
        SAMENUMBER,
    }
}
