using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This is the streaming coordinate input control interface. It also has img filter functions.
    /// </summary>
    public interface IStreamingCoordinateEditControl
    {
        /// <summary>
        /// Gets or sets the value of Filters. Different filter, e.g Circle or Tube.
        /// </summary>
        Filters Filter { get; set; }

        /// <summary>
        /// Gets or sets the value of CircleRadius.
        /// </summary>
        double CircleRadius { get; set; }

        /// <summary>
        /// Gets or sets the value of TubeLength.
        /// </summary>
        double TubeLength { get; set; }

        /// <summary>
        /// Gets or sets the value of TubeWidth.
        /// </summary>
        double TubeWidth { get; set; }

        /// <summary>
        /// Gets the coordinate from Digitizer position.
        /// </summary>
        Point3D Coordinate { get; }

        /// <summary>
        /// Gets a value indicating whether CoordinateCloseToFilteredPoint.
        /// </summary>
        bool CoordinateCloseToFilteredPoint { get; }

        /// <summary>
        /// Gets or sets the value of AnchorPoint.
        /// </summary>
        Point3D AnchorPoint { get; set; }

        
        ///CAD-10788/(3DSUR-2090)
        ///To support additional anchor point to be used in the calculation. The primary anchor should always 
        ///be top center point. The second anchor could be a bottom center point or lowest point on the filter,
        ///because in some circumstance it is easier to use a particular point into the scan.
        
        /// <summary>
        /// Gets or sets the value of previous anchor point.
        /// </summary>
        Point3D PreviousAnchorPoint { get; set; }

        /// <summary>
        /// Gets or sets the value of AnchorVector.
        /// </summary>
        Vector3D AnchorVector { get; set; }

        /// <summary>
        /// Gets or sets the value of previous anchor vector.
        /// </summary>
        Vector3D PreviousAnchorVector { get; set; }

        ///CAD-4515 To support additional 
        ///anchoring points and direction to be used in the calculation.
        /// <summary>
        /// Gets or sets the value of AdjustByAnchorPoint.
        /// </summary>
        bool AdjustByAnchorPoint { get; set; }

        /// <summary>
        /// Clear coordinate.
        /// </summary>
        void Clear();

        /// <summary>
        /// Anchor event.
        /// </summary>
        event PostMouseUpInViewDelegate PostMouseUpInViewEvent;

        /// <summary>
        /// Digitizer is Streaming.
        /// </summary>
        /// <param name="digitizerActiveView">Digitizer active view.</param>
        /// <param name="e">Digitizer args.</param>
        void DigitizerStreaming(IViewSupportsCursor digitizerActiveView, DigitizerLocationEventArgs e);

        /// <summary>
        /// Set anchor with default method.
        /// </summary>
        /// <param name="anchorPoint">anchor point.</param>
        /// <param name="anchorVector">anchor vector.</param>
        void SetAnchor(Point3D anchorPoint, Vector3D anchorVector);

        ///CAD-10788/(3DSUR-2090)
        ///To support additional anchor point to be used in the calculation. The primary anchor should always 
        ///be top center point. The second anchor could be a bottom center point or lowest point on the filter,
        ///because in some circumstance it is easier to use a particular point into the scan.

        /// <summary>
        /// Set previous anchor.
        /// </summary>
        /// <param name="previousAnchorPoint">previous anchor point.</param>
        /// <param name="previousAnchorVector">previous anchor vector.</param>
        void SetPreviousAnchor(Point3D previousAnchorPoint, Vector3D previousAnchorVector);

        /// <summary>
        /// Set Coordinate.
        /// </summary>
        /// <param name="lastCoordinate">Point3D.</param>
        /// <param name="inputMethod">method of enter coordinate, Snap, Mouse, KeyBoard etc.</param>
        void SetCoordinate(Point3D lastCoordinate, InputMethod inputMethod);

        /// <summary>
        /// Set Coordinate.
        /// </summary>
        /// <param name="lastCoordinate">Point3D.</param>
        /// <param name="inputMethod">method of enter coordinate, Snap, Mouse, KeyBoard etc.</param>
        /// <param name="closeToFiltered">value of coorindate close to filter point. </param>
		void SetCoordinate(Point3D lastCoordinate, InputMethod inputMethod, bool closeToFiltered);
    }
}
