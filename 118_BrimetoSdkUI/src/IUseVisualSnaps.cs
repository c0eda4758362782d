using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Temporary interface to determine if a control uses visual snaps
    /// </summary>
	public interface IUseVisualSnaps
    {
        /// <summary>
        /// Gets or sets a value indicating whether control uses visual snaps.
        /// </summary>
        bool UseVisualSnaps { get; set; }

        /// <summary>
        /// Gets or sets SnappedPoint
        /// </summary>
        Point3D SnappedPoint { get; set; }

    }
}
