namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    /// <summary>
    /// The attribute names of a geometry element (line, curve) in the road geometry file, as the other elements of
    /// the file write theirs.
    /// </summary>
    internal static class nCON
    {
        internal const string IE_Direction = "direction";
        internal const string IE_Radius = "radius";
        internal const string IE_ChildName = "childName";
        internal const string IE_Length = "length";
    }
}
