using System.Linq;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
    // The rest of PciBase that its other file uses: the dirty flag and the undoable append of polygon points.
    public abstract partial class PciBase
    {
        private bool m_IsDirty;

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
