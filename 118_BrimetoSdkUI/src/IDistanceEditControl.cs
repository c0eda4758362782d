using System;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// CUI Distance Edit Control.
    /// </summary>
    public interface IDistanceEditControl :
        IAllowCoordinateMouseInput,
        IAllowTextBoxInput,
        IMouseInputProperties,
        IAllowAnchorPointInput,
        ICustomControl,
        IUseVisualSnaps
    {
        /// <summary>
        /// Sets the image path.
        /// </summary>
        void SetImagePath(string resourcePath);

        /// <summary>
        /// Determines the distance type that is allowed or being entered
        /// </summary>
        DistanceType DistanceType { get; set; }

        /// <summary>
        /// Indicates whether the distance is SlopeDistance or not.    
        /// </summary>
        [Obsolete("Use the DistanceType enum instead")]
        bool Allow3DDistance { get; set; }

        /// <summary>
        /// Gets or sets the format property for formatting the distance.
        /// </summary>
        LinearDesignerProperties FormatProperty { get; set; }

        /// <summary>
        /// Specifies the measurement unit for displaying the distance.
        /// </summary>
        LinearType DisplayUnit { get; set; }

        /// <summary>
        /// Gets or sets a boolean whether to show a circular cursor or not.
        /// </summary>
        bool ShowCircleCursor { get; set; }

        /// <summary>
        /// Gets or sets the min distance allowed for the distance.
        /// </summary>
        double DistanceMin { get; set; }

        /// <summary>
        /// Gets or sets the max distance allowed for the distance.
        /// </summary>
        double DistanceMax { get; set; }

        /// <summary>
        /// Gets the distance being entered.
        /// </summary>
        double Distance { get; }

        /// <summary>
        /// Gets or sets a boolean whether the distance is sheet unit (true) or ground unit (false).
        /// </summary>
        bool DistanceIsSheetUnit { get; set; }

        /// <summary>
        /// Gets or sets the custom scale value to be used to convert ground unit to sheet unit.
        /// </summary>
        double CustomScale { get; set; }

        /// <summary>
        /// The JavaScript visualization.
        /// </summary>
        IAddOverlayGraphics VisualizeGeometry { get; set; }

        /// <summary>
        /// Code of the JavaScript visualization.
        /// </summary>
        string VisualizeGeometryCode { get; set; }

        /// <summary>
        /// Checks if the editor is used or not.
        /// </summary>
        bool IsUnusedEditor { get; }

        /// <summary>
        /// Sets the distance. The distance must be a ground unit.
        /// In exchange only a few cases so this not generic enough
        /// User must evaluate "DistanceIsSheetUnit" and "CustomScale" to convert the input argument
        /// from sheet unit to ground unit. 
        /// </summary>
        /// <param name="distance">Distance to be set. Must be in Ground unit</param>
        /// <param name="inputProject">Project that the editor is assuming</param>
        void SetDistance(double distance, IProject inputProject);
        
        /// <summary>
        /// Sets the distance. The distance must be a ground unit.
        /// In exchange only a few cases so this not generic enough
        /// User must evaluate "DistanceIsSheetUnit" and "CustomScale" to convert the input argument
        /// from sheet unit to ground unit. 
        /// </summary>
        /// <param name="distance">Distance to be set. Must be in Ground unit</param>
        /// <param name="inputMethod">How the distance is set</param>
        /// <param name="inputProject">Project that the editor is assuming</param>
        /// <param name="view">Pass null to hide cursor and display cursor on current active view otherwise the specified view</param>
        void SetDistance(double distance, InputMethod inputMethod, IProject inputProject,
            IViewSupportsCursor view = null);

        /// <summary>
        /// Clears the distance
        /// </summary>
        void Clear();

        /// <summary>
        /// Gets or sets the project variable serial number. PI should not change this serial number. 
        /// This serial number is for opening up edit mode and set the project variable to the editor.
        /// </summary>
        uint ProjectVariableSerialNumber { get; set; }
    }
}
