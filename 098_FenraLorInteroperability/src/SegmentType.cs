namespace FenraLor.Interoperability
{
    /// <summary>
    /// The kind of a segment; written as UInt32 before each segment's data.
    /// </summary>
    public enum SegmentType : uint
    {
        Line = 1,
        CubicBezier = 2,
        EllipticArc = 3
    }
}
