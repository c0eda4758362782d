namespace FenraLor.Interoperability
{
    /// <summary>
    /// The kind of a domain.
    /// </summary>
    public enum DomainType
    {
        Unknown = 0,
        Range = 1,
        CodedValue = 3,
        Inherits = 4
    }
}
