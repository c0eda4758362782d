namespace GARTEBEX.Data.Converter.Apa
{
    /// <summary>
    /// Kind of the line being read: nothing yet, or a tag line.
    /// </summary>
    public enum ApaRecordType
    {
        NULL,
        TAG,
    }
}
