using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// Serves as a base for <see cref="IViewSupportsCursor">view</see> interfaces.
	/// Combines new UI interface with generic view functions.
	/// </summary>
    public interface IViewBase : IHaveUniqueDataForView
    {
        /// <summary>
        /// Maps a mouse position in the view to a 3D location.
        /// </summary>
        Point3D PickLocation(System.Drawing.Point mousePosition);

        /// <summary>Converts a Point3D from view to project coordinates.</summary>
        /// <param name="point3D">The view Point3D to be converted.</param>
        /// <returns>The Point3D in project coordinates.</returns>
        Point3D ConvertPageToProject(Point3D point3D);
        /// <summary>Gets the graphics buffer width in pixels.</summary>
        int Width { get; }
        /// <summary>Gets the graphics buffer height in pixels.</summary>
        int Height { get; }
        /// <summary>Gets the current left mouse button operation.</summary>
        LeftMouseModeType LeftMouseOperation { get; }
        /// <summary>Gets a value indicating if the left mouse button controls the view navigation tool or the selection tool.</summary>
        bool LeftMouseSubSelectOperation { get; }
        /// <summary>
        /// True once a polygon selection has begun in this view.
        /// </summary>
        bool PolygonSelectionStarted { get; set; }
        /// <summary>
        /// Tells whether the view supports a 2D projection.
        /// </summary>
        bool Supports2DProjection { get; }
        /// <summary>
        /// The project that holds this view.
        /// </summary>
        IProject ProjectContainingView { get; }
        /// <summary>
        /// The graphic cache type of the view.
        /// </summary>
        GraphicCacheType CacheType { get; }
        /// <summary>
        /// The vertical exaggeration used when the view is drawn.
        /// </summary>
        double VerticalExaggeration { get; }
        /// <summary>
        /// The overloads convert project coordinates to page; the first takes an extra flag.
        /// </summary>
        Point3D ConvertProjectToPage(Point3D mouseStartModel, bool p1);
        /// <summary>
        /// Converts a project coordinate to page coordinates.
        /// </summary>
        Point3D ConvertProjectToPage(Point3D projectCoordinate);
        /// <summary>
        /// Converts a page point to local coordinates.
        /// </summary>
        Point3D ConvertPageToLocal(Point3D point3D);
    }
}
