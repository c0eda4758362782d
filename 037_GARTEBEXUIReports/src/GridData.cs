/*
 * Holds one grid cell, located by integer column and row indices and by two opposite corners given
 * at construction. The constructor derives the cell's center as the midpoint of those corners and
 * leaves its height unset until GridHeight writes it. The other two corners are rebuilt from the
 * stored pair on each read. Color, point data and inspection value are for callers to set.
 */
using System.Drawing;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// This class initializes the bounding points for a grid of the field cut location.
    /// </summary>
    public class GridData
    {
        private int m_XIndex, m_YIndex;
        private Point3D m_PointData = Point3D.Undefined;
        /// <summary>
        /// The inspection value starts at 1.0 and the color at white until a caller sets them.
        /// </summary>
        private double m_InspectionData = 1.0;
        private Point3D m_CenterPoint = Point3D.Undefined;
        private Point3D m_UpperLeft = Point3D.Undefined;
        private Point3D m_BottomRight = Point3D.Undefined;
        private Color m_Color = Color.White;

        public GridData(int xIndex, int yIndex, Point3D upperLeft, Point3D bottomRight)
        {
            m_XIndex = xIndex;
            m_YIndex = yIndex;
            m_UpperLeft = upperLeft;
            m_BottomRight = bottomRight;
            // The center is computed only here, but the corners have no setters, so it stays in
            // step with them.
            CalculateCenter();
        }

        public int XIndex
        {
            get => m_XIndex;
            set { m_XIndex = value; }
        }

        public int YIndex
        {
            get => m_YIndex;
            set { m_YIndex = value; }
        }

        public Point3D UpperLeft => m_UpperLeft;
        public Point3D BottomRight => m_BottomRight;

        /// <summary>
        /// Takes X from the bottom-right corner and Y from the upper-left one. For corners (0,10)
        /// and (4,2) this gives (4,10), and BottomLeft gives (0,2).
        /// </summary>
        public Point3D UpperRight => new Point3D(m_BottomRight.X, m_UpperLeft.Y, Point3D.NullValue);

        public Point3D BottomLeft => new Point3D(m_UpperLeft.X, m_BottomRight.Y, Point3D.NullValue);

        public Point3D PointData
        {
            get => m_PointData;
            set { m_PointData = value; }
        }

        public Color Color
        {
            get => m_Color;
            set { m_Color = value; }
        }

        public double InspectionData
        {
            get => m_InspectionData;
            set { m_InspectionData = value; }
        }

        public Point3D CenterPoint => m_CenterPoint;

        public double GridHeight
        {
            // This is write-only and changes only the center's Z, which the constructor set to
            // Point3D.NullValue.
            set => m_CenterPoint.Z = value;
        }

        #region Private Utility Methods

        private void CalculateCenter()
        {
            // For corners (0,10) and (4,2), the midpoint is (2,6).
            var midpointX = (m_UpperLeft.X + m_BottomRight.X) / 2;
            var midpointY = (m_UpperLeft.Y + m_BottomRight.Y) / 2;

            m_CenterPoint = new Point3D(midpointX, midpointY, Point3D.NullValue);
        }

        #endregion
    }
}
