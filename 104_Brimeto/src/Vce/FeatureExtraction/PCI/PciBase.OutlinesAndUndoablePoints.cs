using System.Linq;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
    // The rest of PciBase that its other file uses: the dirty flag, the undoable append of polygon points and the
    // drawing of its outlines.
    public abstract partial class PciBase
    {
        private bool m_IsDirty;

        public void Refresh(IBagControl bag, IRenderingFilter filter, IBlockRenderingContext context)
        {
            if (!this.VisualizeEntity || (filter != null && !this.IsVisible(filter)))
                return;

            bag.Begin();
            try
            {
                foreach (var points in this.m_PolygonPoints.Where(points => points.Length > 1))
                {
                    var closed = points.Concat(new[] { points[0] }).ToArray();
                    bag.Polyline(0, this.m_FillColor.ToArgb(), closed, closed.Length, 0);
                }
            }
            finally
            {
                bag.End();
            }
        }

        partial class AppendPolygonPoints
        {
            public void Execute(IConcordanceAccess concordanceAccess)
            {
                var pciBase = (PciBase)concordanceAccess[this.m_PciBaseSerial];
                pciBase.m_PolygonPoints.Add(this.m_PolygonPoints);
                this.m_IsDirty = pciBase.m_IsDirty;
                pciBase.m_IsDirty = true;
                pciBase.MarkGraphicsDirty();
            }

            public void Unexecute(IConcordanceAccess concordanceAccess)
            {
                var pciBase = (PciBase)concordanceAccess[this.m_PciBaseSerial];
                int last = pciBase.m_PolygonPoints.FindLastIndex(points => points.SequenceEqual(this.m_PolygonPoints));
                if (last >= 0)
                    pciBase.m_PolygonPoints.RemoveAt(last);
                pciBase.m_IsDirty = this.m_IsDirty;
                pciBase.MarkGraphicsDirty();
            }
        }
    }
}
