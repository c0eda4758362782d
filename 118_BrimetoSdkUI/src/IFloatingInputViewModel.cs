using System.Drawing;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// View Model for the Floating Input Box.
    /// </summary>
    public interface IFloatingInputViewModel
    {
        /// <summary>
        /// The DynamicCommandLineControl.
        /// </summary>
        IGetDynamicInput DynamicCommandLineControl { get; }
        /// <summary>
        /// The CurrentProjectPoint.
        /// </summary>
        Vce.Geometry.Point3D CurrentProjectPoint { get; }
        /// <summary>
        /// The CurrentScreenPoint.
        /// </summary>
        Point CurrentScreenPoint { get; }
        /// <summary>
        /// The CurrentProjectAnchorPoint.
        /// </summary>
        Vce.Geometry.Point3D CurrentProjectAnchorPoint { get; }
        /// <summary>
        /// Gets or sets whether the AnchorPoint is set.
        /// </summary>
        bool IsAnchorPointSet { get; set; }
        /// <summary>
        /// The CurrentCanvasPoint.
        /// </summary>
        Point CurrentCanvasPoint { get; }
        /// <summary>
        /// The CurrentCanvasAnchorPoint.
        /// </summary>
        Point CurrentCanvasAnchorPoint { get; }
    }
}
