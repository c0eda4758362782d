/*
 * Collects ground points for one station at a time and writes them as stored cross sections into
 * the cross-section view of a profile view, linking each to a raw data block. A caller starts a
 * station with SetCrossSection, adds points with AddCrossSectionPoint, and writes them with
 * CommitCrossSection, either directly or through the next SetCrossSection call. The current
 * station and the point list are state shared between these calls. A station that fails validation
 * is held as NaN, so the points added after it are never written.
 */
using System;
using System.Collections.Generic;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Data.RawData;

namespace GARTEBEX.Data.Converter.Sima
{
    class CrossSectionRegisterer
    {
        /// <summary>
        /// Tolerance used in two places: to match an existing stored section to the station, and to
        /// keep a station strictly inside the alignment's first and last stations.
        /// </summary>
        public const double MIN_STATION_SEPARATION = 0.001;

        public CrossSectionRegisterer (RawDataBlock rawData, ProfileView profileView, uint layer)
        {
            m_rawData = rawData;
            m_profileView = profileView;
            m_layer = layer;
            // The view is created once here and is searched and added to on every commit.
            m_crossSectionView = m_profileView.Create_XS_View ();
            m_crossSectionDataList = new List<CrossSectionData> ();
        }

        public CrossSectionRegisterer (int exeHandle, string sxfFilePath)
        {
        }

        public bool SetCrossSection (string name, double station, double elev_01 = 0.0, double elev_02 = 0.0)
        {
            // The pending section is committed before the list is cleared, so each call finishes
            // the previous station before starting the next. Points added after a rejected station
            // are not stored.
            CommitCrossSection ();
            m_crossSectionDataList.Clear ();

            if (ValidateStationInRange (m_profileView, station))
            {
                m_xs_station = station;
                return true;
            }

            // NaN marks the station as rejected, and CommitCrossSection skips any section whose
            // station is NaN.
            m_xs_station = double.NaN;
            return false;
        }

        public void AddCrossSectionPoint (string name, double horizDistance, double groundHeight)
        {
            m_crossSectionDataList.Add (new CrossSectionData (name, horizDistance, groundHeight));
        }

        public void CommitCrossSection ()
        {
            // At least two points are needed, so an empty or single-point section is dropped
            // without any error.
            if (m_crossSectionDataList.Count > 1 && !double.IsNaN (m_xs_station))
            {
                StoredCrossSection storedCrossSection = null;
                // An existing section within the tolerance is reused rather than duplicated; for
                // example, station 100.0004 matches a stored section at 100.0.
                foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn entity in m_crossSectionView)
                {
                    if (entity is StoredCrossSection storedCrossSectionTmp)
                    {
                        if (Math.Abs (m_xs_station - storedCrossSectionTmp.Station) < MIN_STATION_SEPARATION)
                        {
                            storedCrossSection = (StoredCrossSection) entity;
                            break;
                        }
                    }
                }

                if (storedCrossSection == null)
                {
                    storedCrossSection = (StoredCrossSection) m_crossSectionView.Add (typeof (StoredCrossSection));
                    storedCrossSection.Station = m_xs_station;
                }

                storedCrossSection.ElevationType = StoredCrossSection.TypeOfElevation.UseDesignTin;
                storedCrossSection.Layer = m_layer;
                storedCrossSection.Visible = true;
                storedCrossSection.Color = Brimeto.Vce.Graphics.ByLayer.Color;
                int i = 0;
                int NoPoints = storedCrossSection.Count;
                storedCrossSection.LabelInPlanview = false;
                storedCrossSection.ConnectionType = StoredCrossSectionConnectMethod.DirectConnect;

                // Nodes are removed from the last index down to index 0 (for three nodes: 2, 1,
                // 0), which clears the reused section before the new points are written.
                while (i < NoPoints)
                {
                    storedCrossSection.RemoveNode (NoPoints - i - 1);
                    i++;
                }

                int count = 0;
                foreach (CrossSectionData xGPointdata in m_crossSectionDataList)
                {
                    StoredCrossSection.CrossSectionNode pt = new StoredCrossSection.CrossSectionNode ();
                    pt.Y = xGPointdata.m_gh;
                    pt.X = xGPointdata.m_centerDist;
                    // Nodes are written at indexes 0, 1, 2… in the order the points were added,
                    // with the distance as X and the ground height as Y.
                    storedCrossSection[count++] = pt;
                }

                storedCrossSection.Sort ();

                // When a section is committed again, it keeps the same serial number, so this
                // check keeps that number from being listed twice.
                if (m_rawData.RelatedObjects.Contains (storedCrossSection.SerialNumber) == false)
                {
                    m_rawData.RelatedObjects.Add (storedCrossSection.SerialNumber);
                }
            }
        }

        /// <summary>
        /// Rejects NaN and infinite stations, any station within 0.001 of either alignment end or
        /// beyond it, and any case that throws. For an alignment from 0 to 500, station 0.0005
        /// fails and 250 passes. With no horizontal alignment, any finite station passes.
        /// </summary>
        protected bool ValidateStationInRange (ProfileView profileView, double station)
        {
            double minStation = 0.0;
            double maxStation = 0.0;
            bool isOk = true;

            try
            {
                if (double.IsNaN (station) || double.IsInfinity (station))
                {
                    isOk = false;
                }
                else if (profileView.HorizontalAlignment != null)
                {
                    Brimeto.Vce.Geometry.PolySeg.PolySeg polySeg = profileView.HorizontalAlignment.ComputePolySeg ();
                    minStation = polySeg.FirstNode.Station;
                    maxStation = polySeg.LastNode.Station;

                    if ((station - minStation) < MIN_STATION_SEPARATION || (maxStation - station) < MIN_STATION_SEPARATION)
                    {
                        isOk = false;
                    }
                }
            }
            catch
            {
                isOk = false;
            }

            return isOk;
        }

        private RawDataBlock m_rawData;
        private ProfileView m_profileView;
        private uint m_layer;
        private CrossSectionView m_crossSectionView;
        private List<CrossSectionData> m_crossSectionDataList;
        /// <summary>
        /// Stays at 0.0 until the first SetCrossSection call; a commit before that does nothing
        /// because the point list is empty.
        /// </summary>
        double m_xs_station;

        public class CrossSectionData
        {
            public CrossSectionData (string name, double centerDist, double gh)
            {
                m_name = name;
                m_centerDist = centerDist;
                m_gh = gh;
            }

            public string m_name;
            public double m_centerDist;
            public double m_gh;
        }
    }
}
