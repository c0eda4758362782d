namespace FenraLor.Interoperability
{
    /// <summary>
    /// The kind of an entity's geometry; written as Int32 at the start of a geometry blob.
    /// </summary>
    public enum GeometryType
    {
        Unknown = 0,
        Point = 1,
        Polyline = 2,
        Polygon = 3,
        MultiPoint = 4,
        Null = 99
    }
}
