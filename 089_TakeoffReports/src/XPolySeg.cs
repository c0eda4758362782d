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

        private PolySeg f;

        #endregion


        #region - Construction -

        public XPolySeg(ISnapIn entity, GraphItemType type) :
            base(entity, type)
        {
        }


        public XPolySeg(ISnapIn entity, GraphItemType type, PolySeg psIn) :
            base(entity, type)
        {
            f = psIn;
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
                if (f != null && f.FirstNode != null)
                    return f;

                IPolyseg ips = m_Entity as IPolyseg;
                if (ips == null) return null;

                // Return the PolySeg value in the profile view's/horizontal view's coordinate
                // space
                f = ((IHorizontalPolyseg)ips).ComputePolySeg();

                // Does the PolySeg returned from the interface layer require transformation to
                // World coordinates?  If so, transform the points and re-initialize a 
                // PolySeg object accordingly
                if (f.OCSToWorld != null)
                {
                    Point3D[] a1 = f.ToPoint3DArray();
                    List<Point3D> aNodes = new List<Point3D>(a1);
                    a1 = f.OCSToWorld.TransformPoints(aNodes).ToArray();
                    // Establish a new PolySeg
                    f = new PolySeg();
                    // Insert the list of nodes
                    f.Add(a1);
                }
                return f;
            }
            set { f = value; }
        }

        /// <summary>
        /// Reverses the direction of the polyseg, working on a copy if it is read-only.
        /// </summary>
        public void Reverse()
        {
            if (f == null) return;
            if (f.ReadOnly)
                f = (PolySeg)f.Clone();
            f.Reverse();
        }

    }
}
