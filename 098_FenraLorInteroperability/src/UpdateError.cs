namespace FenraLor.Interoperability
{
    /// <summary>
    /// Why an entity update failed.
    /// </summary>
    public enum UpdateError
    {
        None = 0,
        Unknown = 1
    }
}
