using System.Drawing;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Conversions between project, page, local and screen coordinates of a 2D view.
    /// </summary>
    public interface I2DProjection
    {
        /// <summary>
        /// Converts a point in view coordinates to screen coordinates.
        /// </summary>
        Point PointToScreen(Point point);

        /// <summary>
        /// The two transforms are expected to be inverses of each other.
        /// </summary>
        Matrix4D ProjectToPageTransform { get; }

        Matrix4D PageToProjectTransform { get; }

        Point3D ConvertProjectToPage(Point3D projectCoordinate);

        /// <summary>
        /// With roundToNearestPixel set, the result is snapped to whole pixels.
        /// </summary>
        Point3D ConvertProjectToPage(Point3D projectCoordinate, bool roundToNearestPixel);

        Point3D ConvertPageToProject(Point3D pageCoordinate);

        Point3D ConvertLocalToPage(Point3D localCoordinate);

        Point3D ConvertPageToLocal(Point3D pageCoordinate);
    }
}
