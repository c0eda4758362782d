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
        private List<CrossSectionNode> c;

        public XLine(ISnapIn entity) :
            base(entity, GraphItemType.Line)
        {
            c = new List<CrossSectionNode>();
        }

        public int Count
        {
            get { return c.Count; }
        }

        public void Add(Point3D pt, bool isVisible)
        {
            if (!pt.Is2D && !pt.Is3D) return;

            CrossSectionNode csn = new CrossSectionNode();
            csn.Y = pt.Y; csn.X = pt.X;
            csn.Hidden = !isVisible;
            c.Add(csn);
        }

        public List<Point3D> Nodes
        {
            get 
            {
                List<Point3D> p = new List<Point3D>();
                for (int i = 0; i < c.Count; i++)
                    p.Add(new Point3D(c[i].X, c[i].Y));
                return p;
            }
        }

        public bool AddNodes(StoredCrossSection sxSection)
        {
            for (int i = 0; i < c.Count; i++)
                sxSection.AddNode(c[i]);
            return true;
        }
    }
}
