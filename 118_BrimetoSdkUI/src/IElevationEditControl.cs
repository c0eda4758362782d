using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// CUI Elevation Edit control.
    /// </summary>
    public interface IElevationEditControl : IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput,
        ICustomControl, IUseVisualSnaps
    {
        /// <summary>
        /// Gets or sets the format property for this coordinate edit control.
        /// </summary>
        CoordinateDesignerProperties FormatProperty { get; set; }

        /// <summary>
        /// Gets or sets the coordinate type for this elevation edit control.
        /// </summary>
        CoordType CoordinateType { get; set; }

        /// <summary>
        /// Gets or sets the min elevation that can be entered.
        /// </summary>
        double MinElevation { get; set; }
        /// <summary>
        /// Gets or sets the max elevation that can be entered.
        /// </summary>
        double MaxElevation { get; set; }
        /// <summary>
        /// Gets the Elevation.
        /// </summary>
        double Elevation { get; }

        /// <summary>
        /// Gets the elevation 3D position, which x and y are same as given input points, only for the given elevation.
        /// </summary>
        Point3D Elevation3D { get; }

        /// <summary>
        /// Sets the elevation for this elevation edit control.
        /// </summary>
        void SetElevation(double elevation, IProject inputProject);

        /// <summary>
        /// Sets the elevation for this elevation edit control.
        /// </summary>
        /// <param name="view">Pass null to hide cursor and display cursor on current active view otherwise the specified view</param>
        void SetElevation(double elevation, InputMethod inputMethod, IProject inputProject,
            IViewSupportsCursor view = null);

        /// <summary>
        /// Clears the elevation.
        /// </summary>
        void Clear();
    }
}
