namespace Brimeto.MGISSDK.Geometries
{
    /// <summary>
    /// Null uses the separate value 99, so it is kept apart from Unknown (0) and from the real
    /// geometry kinds 1 to 4. A new kind can take 5 without a gap.
    /// </summary>
    public enum GeometryType
    {
        Unknown = 0,

        /// <summary>
        /// Zero-dimentional
        /// </summary>
        Point = 1,

        /// <summary>
        /// One-dimentional
        /// </summary>
        Line = 2,

        /// <summary>
        /// One-dimentional; 
        /// 
        ///   A contiguous set of points where the last point == the first point; Has an interior
        /// </summary>
        Polygon = 3,

        /// <summary>
        /// Zero-dimentional points that are part of a single geometry object
        /// </summary>
        MultiPoint = 4,

        Null = 99,
    }
}
