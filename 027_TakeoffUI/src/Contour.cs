/*
 * Wraps a polyline entity and works out a single elevation for it from its geometry. It holds a
 * station that callers assign, so contours can be sorted with CompareStation. GetElevation fills
 * Elevation and Elevated. It checks the vertical form first and then the horizontal form, and
 * treats near-zero bounds as having no elevation. SetElevation writes the current Elevation back
 * through Elevate, and Same matches entities by snap-in serial number.
 */
using System;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.SnapIn;
using Takeoff.Reports;
using Brimeto.Sdk.Alignment;

namespace Takeoff.UI
{
    public class Contour
    {
        IPolyseg m_polyseg;
        double m_elevation;
        /// <summary>
        /// Only stored here; callers set it, and CompareStation uses it for ordering.
        /// </summary>
        double m_station;
        bool m_elevated;
        
        public Contour(IPolyseg entity)
        {
            m_polyseg = entity;
        }
        public double Elevation
        {
            get { return m_elevation; }
            set { m_elevation = value; }
        }
        public double Station
        {
            get { return m_station; }
            set { m_station = value; }
        }
        public bool Elevated
        {
            get { return m_elevated; }
            set { m_elevated = value; }
        }
        /// <summary>
        /// If the entity is not an ISnapIn, the as-cast passes null to Elevate.SetElevation.
        /// </summary>
        public bool SetElevation()
        {
            return Elevate.SetElevation(m_polyseg as ISnapIn, m_elevation);
        }
        /// <summary>
        /// Returns false when either entity is not an ISnapIn, so two such entities never count as
        /// the same.
        /// </summary>
        public bool Same(IPolyseg entity)
        {
            ISnapIn snapIn = m_polyseg as ISnapIn;
            if (snapIn == null)
                return false;
            ISnapIn snapIn2 = entity as ISnapIn;
            if (snapIn2 == null)
                return false;
            return snapIn.SerialNumber == snapIn2.SerialNumber;
        }
        /// <summary>
        /// Sorts in ascending station order; equal stations return 0, so their relative order is
        /// left to the sort.
        /// </summary>
        public static int CompareStation(Contour c1, Contour c2)
        {
            if (c1.Station < c2.Station)
                return -1;
            else if (c1.Station > c2.Station)
                return 1;
            return 0;
        }
        public void GetElevation()
        {
            // Resetting first means any early return leaves the contour unelevated at 0.
            m_elevated = false;
            m_elevation = 0.0;
            if (m_polyseg == null)
                return;

            // Hard casts, so the entity must implement IVerticalPolyseg, and also
            // IHorizontalPolyseg if this returns null. In the vertical form the elevation is read
            // from Y.
            PolySeg vertical_ps = ((IVerticalPolyseg)m_polyseg).ComputeVerticalPolySeg();
            if (vertical_ps != null)
            {
                Limits3D limits = vertical_ps.BoundingBox;

                // don't use zero-elevated polylines
                if (Math.Abs(limits.ptMax.Y) < 0.001)
                    return;

                // Either bound near zero rejects the contour; for example, min 0.0005 and max 120
                // leaves it unelevated.
                if (Math.Abs(limits.ptMin.Y) < 0.001)
                    return;

                // Uses the midpoint of the bounds: 100 and 102 give 101.
                m_elevation = (limits.ptMax.Y + limits.ptMin.Y) / 2;
                m_elevated = true;

                return;
            }

            PolySeg polyseg = ((IHorizontalPolyseg)m_polyseg).ComputePolySeg();
            if (polyseg != null)
            {
                Limits3D limits = polyseg.BoundingBox;
                
                if (!double.IsNaN(limits.ptMin.Z) && !double.IsNaN(limits.ptMax.Z))
                {
                    // Unlike the vertical case, this rejects only when both Z bounds are near
                    // zero; min 0 and max 50 still gives 25.
                    if (!(Math.Abs(limits.ptMin.Z) < 0.001 && Math.Abs(limits.ptMax.Z) < 0.001))
                    {
                        m_elevation = (limits.ptMax.Z + limits.ptMin.Z) / 2;
                        m_elevated = true;
                    }
                }
                return;
            }
        }
    }
}
