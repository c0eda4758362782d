/*
 * Maps points between project and page coordinates for tests using the view's two matrices:
 * WorldToUCS for project-to-page and UCSToWorld for page-to-project. Both directions return the
 * point unchanged while UCSToWorld is null or equals a default-constructed Matrix4D. Local
 * coordinates are handled exactly like project coordinates.
 */
using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Sdk.Interfaces.Geometry;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI.Testing
{
    public class TwoDProjectionImplementation : I2DProjection
    {
        private readonly IViewSupportsCursor m_View;

        public TwoDProjectionImplementation(IViewSupportsCursor view)
        {
            m_View = view;
        }

        public Point PointToScreen(Point point)
        {
            // Ignores its input and always returns the default Point, (0, 0).
            return new Point();
        }

        public Point3D ConvertProjectToPage(Point3D projectCoordinate)
        {
            return ConvertProjectToPage(projectCoordinate, false);
        }

        public Point3D ConvertProjectToPage(Point3D projectCoordinate, bool roundToNearestPixel)
        {
            if (m_View.UCSToWorld == null || m_View.UCSToWorld.Equals(new Matrix4D()))
            {
                return projectCoordinate;
            }

            // A NaN Z is replaced by 0 before the transform, so a 2D point such as (3, 4, NaN) is
            // transformed as (3, 4, 0).
            if (double.IsNaN(projectCoordinate.Z))
            {
                projectCoordinate.Z = 0.0;
            }

            Matrix4D.TransformPoint(m_View.WorldToUCS ?? new Matrix4D(), ref projectCoordinate);

            if (roundToNearestPixel)
            {
                // Math.Round defaults to round-half-to-even: 2.5 becomes 2 and 3.5 becomes 4.
                projectCoordinate.X = System.Math.Round(projectCoordinate.X);
                projectCoordinate.Y = System.Math.Round(projectCoordinate.Y);

                if (!double.IsNaN(projectCoordinate.Z))
                {
                    projectCoordinate.Z = System.Math.Round(projectCoordinate.Z);
                }
            }

            return projectCoordinate;
        }

        public Point3D ConvertPageToProject(Point3D pageCoordinate)
        {
            if (m_View.UCSToWorld == null || m_View.UCSToWorld.Equals(new Matrix4D()))
            {
                return pageCoordinate;
            }

            if (double.IsNaN(pageCoordinate.Z))
            {
                pageCoordinate.Z = 0.0;
            }

            // Uses UCSToWorld, the opposite direction to ConvertProjectToPage, and offers no
            // rounding option.
            Matrix4D.TransformPoint(m_View.UCSToWorld ?? new Matrix4D(), ref pageCoordinate);

            return pageCoordinate;
        }

        public Point3D ConvertLocalToPage(Point3D localCoordinate)
        {
            // Both local conversions delegate unchanged to the project conversions.
            return ConvertProjectToPage(localCoordinate);
        }

        public Point3D ConvertPageToLocal(Point3D pageCoordinate)
        {
            return ConvertPageToProject(pageCoordinate);
        }

        /// <summary>
        /// Each read builds a new Matrix4D from the view's current matrix.
        /// </summary>
        public Matrix4D ProjectToPageTransform => new Matrix4D(m_View.WorldToUCS);

        public Matrix4D PageToProjectTransform => new Matrix4D(m_View.UCSToWorld);
    }
}
