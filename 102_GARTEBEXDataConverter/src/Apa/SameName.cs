namespace GARTEBEX.Data.Converter.Apa
{
    /// <summary>
    /// What the APA importer does with a point whose name is already taken (its names are the protected build's):
    /// _0 skips the point, _1 gives it the name with a number added.
    /// </summary>
    public enum SameName
    {
        _0,
        _1,
    }
}
