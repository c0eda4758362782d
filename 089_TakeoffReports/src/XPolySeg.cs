using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.Reports
{
    /// <summary>
    /// Re-implementation of DTX_POLYSEG class from the original program.
    /// </summary>
    public class XPolySeg : XEntity
    {
        #region Data Members

        private PolySeg m_PolySeg;

        #endregion


        #region - Construction -

        public XPolySeg(ISnapIn entity, GraphItemType type) :
            base(entity, type)
        {
        }


        public XPolySeg(ISnapIn entity, GraphItemType type, PolySeg psIn) :
            base(entity, type)
        {
            m_PolySeg = psIn;
        }

        #endregion
        /// <summary>
        /// Returns the PolySeg that represents this line or grid - but enquires
        /// about the VCE object on which this is based, if the object is not initially
        /// set.
        /// </summary>
        public PolySeg Polyseg
        {
            get
            {
                if (m_PolySeg != null && m_PolySeg.FirstNode != null)
                    return m_PolySeg;

                IPolyseg ips = m_Entity as IPolyseg;
                if (ips == null) return null;

                // Return the PolySeg value in the profile view's/horizontal view's coordinate
                // space
                m_PolySeg = ((IHorizontalPolyseg)ips).ComputePolySeg();

                // Does the PolySeg returned from the interface layer require transformation to
                // World coordinates?  If so, transform the points and re-initialize a 
                // PolySeg object accordingly
                if (m_PolySeg.OCSToWorld != null)
                {
                    Point3D[] a1 = m_PolySeg.ToPoint3DArray();
                    List<Point3D> aNodes = new List<Point3D>(a1);
                    a1 = m_PolySeg.OCSToWorld.TransformPoints(aNodes).ToArray();
                    // Establish a new PolySeg
                    m_PolySeg = new PolySeg();
                    // Insert the list of nodes
                    m_PolySeg.Add(a1);
                }
                return m_PolySeg;
            }
            set { m_PolySeg = value; }
        }

        /// <summary>
        /// Reverses the direction of the polyseg, working on a copy if it is read-only.
        /// </summary>
        public void Reverse()
        {
            if (m_PolySeg == null) return;
            if (m_PolySeg.ReadOnly)
                m_PolySeg = (PolySeg)m_PolySeg.Clone();
            m_PolySeg.Reverse();
        }

    }
}
