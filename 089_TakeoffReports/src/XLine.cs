/*
 * Collects cross-section nodes for a line entity: Add copies a point's X and Y into a node,
 * marking it hidden when not visible, Nodes builds new points from them, and AddNodes passes each
 * stored node to a stored cross section in insertion order.
 */
using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using StoredCrossSection = Brimeto.Vce.Alignment.StoredCrossSection;
using CrossSectionNode = Brimeto.Vce.Alignment.StoredCrossSection.CrossSectionNode;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.Reports
{
    /// <summary>
    /// Class represents the VCE equivalent of a GraphInfo line
    /// </summary>
    public class XLine : XPolySeg
    {
        private List<CrossSectionNode> m_Nodes;

        public XLine(ISnapIn entity) :
            base(entity, GraphItemType.Line)
        {
            m_Nodes = new List<CrossSectionNode>();
        }

        public int Count
        {
            get { return m_Nodes.Count; }
        }

        public void Add(Point3D pt, bool isVisible)
        {
            // Points that are neither 2D nor 3D are dropped without notice, so Count can be less
            // than the number of Add calls.
            if (!pt.Is2D && !pt.Is3D) return;

            CrossSectionNode csn = new CrossSectionNode();
            csn.Y = pt.Y; csn.X = pt.X;
            csn.Hidden = !isVisible;
            m_Nodes.Add(csn);
        }

        public List<Point3D> Nodes
        {
            get 
            {
                List<Point3D> p = new List<Point3D>();
                // The hidden flag of each node is not carried into these points.
                for (int i = 0; i < m_Nodes.Count; i++)
                    p.Add(new Point3D(m_Nodes[i].X, m_Nodes[i].Y));
                return p;
            }
        }

        public bool AddNodes(StoredCrossSection sxSection)
        {
            for (int i = 0; i < m_Nodes.Count; i++)
                sxSection.AddNode(m_Nodes[i]);
            return true;
        }
    }
}
