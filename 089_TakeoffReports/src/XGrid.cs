using System;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.Reports
{
    /// <summary>
    /// Re-implementation of DTX_GRID class from the original program.
    /// </summary>
    public class XGrid : XPolySeg
    {
        #region Data Members

        private GridType m_GridType = GridType.Slope;

        // Grey Elev on chart
        private double m_Value = 0.0;

        #endregion

        #region - Construction -

        public XGrid(ISnapIn entity) :
            base(entity, GraphItemType.Grid)
        {
            IndicateGrid();
        }

        public XGrid(ISnapIn entity, PolySeg psIn) :
            base(entity, GraphItemType.Grid, psIn)
        {
            IndicateGrid();
        }

        #endregion

        #region - Properties -

        // The grey Elev value on the profile view
        public double Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public double X
        {
            get
            {
                double x = 0.0;
                if (Polyseg != null &&
                    Polyseg.FirstNode != null)
                    x = Polyseg.FirstNode.Point.X;
                return x;
            }
        }

        public double Y
        {
            get
            {
                double y = 0.0;
                if (Polyseg != null &&
                    Polyseg.FirstNode != null)
                    y = Polyseg.FirstNode.Point.Y;
                return y;
            }
        }

        public GridType GType
        {
            get { return m_GridType; }
        }

        #endregion

        void IndicateGrid()
        {
            Point3D p1;
            PolySeg ps = Polyseg;
            if (ps == null) return;
            if (ps.FirstNode == null || ps.LastNode == null) return;

            p1 = ps.FirstNode.Point;
            Point3D p2 = ps.LastNode.Point;

            // compute the length of the grid line
            double gridLength =
                Line2D.Length(ref p1, ref p2) * 0.3;

            // length too short => use the tolerance value
            if (gridLength < 1.0)
                gridLength = 1.0;

            // the X values within the tolerance - it's a slope grid line
            if (Math.Abs(p1.X - p2.X) < gridLength)
                m_GridType = GridType.Slope;

            // the Y values within the tolerance - it's an elevation grid line
            else if (Math.Abs(p1.Y - p2.Y) < gridLength)
                m_GridType = GridType.Elev;
        }

        // Determine whether this grid crosses/intersects another grid
        public bool Intersect(XGrid grid)
        {
            // There has to be a valid polyseg object
            if (Polyseg == null ||
                grid == null ||
                grid.Polyseg == null)
                return false;

            // Intersect the lines.
            Intersections i = new Intersections();
            if (Polyseg.Intersect(grid.Polyseg, false, i) &&
                i.Count > 0)
                return true;
            return false;
        }
    }
}
