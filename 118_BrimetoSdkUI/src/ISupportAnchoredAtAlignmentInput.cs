using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This interface can be derived by Station edit control or other edit control that needs AnchorAtAlignment method.
    /// </summary>
    public interface ISupportAnchoredAtAlignmentInput
    {
        /// <summary>
        /// Gets or sets the station provider.
        /// </summary>
        IStationComputation StationProvider { get; set; }

        /// <summary>
        /// Gets or sets the baseline.
        /// </summary>
        IPolyseg BaseLine2 { get; set; }

        /// <summary>
        /// Raise MouseUp In View to trigger this, in order to recalculate point3D to get station and offset value.
        /// </summary>
        /// <param name="point">the mouse position of point3D.</param>
        /// <param name="distance">the distance result after recalculation.</param>
        /// <param name="offset">the offset result after recalculation.</param>
        void OnFoundPoint(Point3D point, double distance, double offset);
    }
}
