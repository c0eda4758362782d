namespace FenraLor.Interoperability
{
    /// <summary>
    /// A polyline geometry, which can be uninterrupted by gaps.
    /// </summary>
    public class PolylineGeometry : MultiPartGeometry
    {
        /// <summary>
        /// Create a new polyline object.
        /// </summary>
        public PolylineGeometry()
        {
        }

        /// <summary>
        /// Returns GeometryType.Polyline.
        /// </summary>
        public override GeometryType GeometryType
        {
            // Must be overridden here, because the base getter is self-recursive.
            get { return GeometryType.Polyline; }
        }

        /// <summary>
        /// Determines if there is at least one part defined.
        /// </summary>
        public override bool IsValid
        {
            // Same rule as the base. A polyline with zero segments in its first part is invalid,
            // whatever the later parts hold.
            get { return PartCount > 0 && this[0].Count > 0; }
        }
    }
}
