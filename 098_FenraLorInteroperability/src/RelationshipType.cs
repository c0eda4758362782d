namespace FenraLor.Interoperability
{
    /// <summary>
    /// The general type of a relationship.
    /// </summary>
    public enum RelationshipType
    {
        Simple = 0,
        Composite = 1
    }
}
