/*
 * Assigns elevations to contour polylines from nearby elevation text labels, and can optionally
 * join pairs of polylines that share one label. Callers feed entities through Add, may set
 * JoinFlag, then call Update; Reset clears the collected entities and counters between runs.
 * Update buffers each polyline by the average text height and asks Inside which labels touch that
 * buffer. It then writes the label's absolute elevation to both the polyline and the text. When
 * joining is on, Inside records which polyline serials each text touched, and Join repeatedly
 * merges pairs through the project's concordance.
 */
using System;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Core.LandXML;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ForeignCad;
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Takeoff.Reports
{
    /// <summary>
    /// Holds the collected texts and polylines plus the counters reported after Update, so one
    /// instance is reused across runs by calling Reset.
    /// </summary>
    public class ContourLabel
    {
        Project m_project;
        /// <summary>
        /// Off by default; when off, Update never builds the text-to-polyline serial map and never
        /// joins.
        /// </summary>
        bool m_joinFlag;
        List<TextInfo> m_textInfo;
        List<IPolyseg> m_polylines;
        /// <summary>
        /// Counts polylines whose SetElevation call succeeded in the last Update; texts are
        /// re-elevated even when this is not incremented.
        /// </summary>
        int m_modified;
        /// <summary>
        /// Sum of successful joins over all Join passes of the last Update.
        /// </summary>
        int m_joined;

        public ContourLabel(Project project)
        {
            m_project = project;
            m_textInfo = new List<TextInfo>();
            m_polylines = new List<IPolyseg>();
            Reset();
        }

        /// <summary>
        /// Leaves the join flag as it was, so a later run keeps the previous joining choice.
        /// </summary>
        public void Reset()
        {
            m_textInfo.Clear();
            m_polylines.Clear();
            m_modified = 0;
            m_joined = 0;
        }

        public int TextCount
        {
            get { return m_textInfo.Count; }
        }

        public int LineCount
        {
            get { return m_polylines.Count; }
        }

        public int Modified
        {
            get { return m_modified; }
        }

        public int Joined
        {
            get { return m_joined; }
        }

        public bool JoinFlag
        {
            set { m_joinFlag = value; }
        }

        public void Add(ISnapIn entity)
        {
            // Entities that are neither text nor polyseg are silently ignored.
            if (entity as TextEntity is TextEntity textEntity)
                m_textInfo.Add(new TextInfo(textEntity));
            else if (entity is IPolyseg polyseg)
                m_polylines.Add(polyseg);
        }

        public bool Update()
        {
            // With no texts or no polylines nothing is computed and Modified and Joined keep their
            // previous values.
            if (m_textInfo.Count <= 0 || m_polylines.Count <= 0)
                return false;
            // Buffer distance is the average text height
            double bufferDist = 0.0;
            foreach (TextInfo info in m_textInfo)
                bufferDist += Math.Abs(info.Text.Height);
            // Heights are averaged as absolute values, e.g. heights 2.0 and -4.0 give (2 + 4) / 2
            // = 3.0.
            bufferDist /= m_textInfo.Count;
            m_modified = 0;
            // Stays null when joining is off; the private Update returns before touching it, so no
            // null access occurs.
            Dictionary<uint, List<uint>> serials = null;
            if (m_joinFlag)
                serials = new Dictionary<uint, List<uint>>();
            foreach (IPolyseg polyseg in m_polylines)
            {
                PolySeg polySeg = polyseg.ComputePolySeg();
                if (polySeg is not null && polySeg.NumberOfNodes != 0)
                {
                    // Extending a clone keeps the buffer growth off the geometry that
                    // ComputePolySeg returned.
                    polySeg = (PolySeg)polySeg.Clone();
                    if (polySeg is not null)
                    {
                        polySeg.Extend(bufferDist);
                        // Null means no label touched the buffer or the touching labels disagreed
                        // on elevation, and the polyline is left unchanged.
                        TextInfo textInfo = Inside(polySeg, serials, polyseg);
                        if (textInfo is not null)
                        {
                            double elevation = textInfo.Elevation;
                            // Negative label elevations are made positive, e.g. -12.5 is written
                            // as 12.5.
                            if (elevation < 0.0)
                                elevation = -elevation;
                            if (Elevate.SetElevation(polyseg as ISnapIn, elevation))
                                m_modified++;
                            var text = textInfo.Text;
                            // Only Z changes; the label keeps its X and Y position.
                            text.AlignmentPoint = new Point3D(text.AlignmentPoint.X, text.AlignmentPoint.Y, elevation);
                        }
                    }
                }
            }
            m_joined = 0;
            if (m_joinFlag)
                for (int i = 0; i < 8; i++)
                {
                    int numberJoin = Join(serials);
                    if (numberJoin == 0)
                        break;
                    m_joined += numberJoin;
                }
            return true;
        }

        /// <summary>
        /// For each matched text, appends this polyline's serial to the list keyed by the text's
        /// serial, creating the list on first sight.
        /// </summary>
        void Update(List<TextInfo> list, Dictionary<uint, List<uint>> serials, IPolyseg polyseg)
        {
            if (!m_joinFlag)
                return;
            foreach (TextInfo item in list)
            {
                uint serialNumber = item.Text.SerialNumber;
                if (serials.ContainsKey(serialNumber))
                    // Add Unique serial number
                    serials[serialNumber].Add(((IUnique)polyseg).SerialNumber);
                else
                { // Text Add first entry
                    List<uint> number = new List<uint>();
                    number.Add(((IUnique)polyseg).SerialNumber);
                    serials.Add(serialNumber, number);
                }
            }
        }

        /// <summary>
        /// Returns the first label whose text box intersects the buffered polyline, provided every
        /// intersecting label has the same elevation within 0.001. Labels without a text box are
        /// skipped.
        /// </summary>
        TextInfo Inside(PolySeg bufferSeg, Dictionary<uint, List<uint>> serials, IPolyseg polyseg)
        {
            if (bufferSeg is null)
                return null;
            // Collect all texts intersect with buffer seg
            List<TextInfo> result = new List<TextInfo>();
            foreach (TextInfo item in m_textInfo)
            {
                if (item.TextBox is not null)
                {
                    Intersections intersections = new Intersections();
                    if (bufferSeg.Intersect(item.TextBox, true, intersections))
                    {
                        result.Add(item);
                    }
                }
            }
            if (result.Count == 0)
                return null;
            // If only one text 
            if (result.Count == 1)
            {
                Update(result, serials, polyseg);
                return result[0];
            }
            // Check if all text have the same elevation.
            double zCoord = Double.NaN;
            foreach (TextInfo item in result)
                if (Double.IsNaN(zCoord))
                    zCoord = item.Elevation;
                else if (Math.Abs(zCoord - item.Elevation) > .001)
                    return null;
            Update(result, serials, polyseg);
            return result[0];
        }

        /// <summary>
        /// Joins the two polylines of every text that touched exactly two, then rewrites those
        /// texts' serial lists to point at the joined line, so the next pass can chain further.
        /// Returns the number of successful joins.
        /// </summary>
        int Join(Dictionary<uint, List<uint>> serials)
        {
            if (serials.Count <= 0)
                return 0;
            int joinedItems = 0;
            IConcordanceAccess concordanceAccess = m_project.Concordance;
            Dictionary<uint, uint> modify = new Dictionary<uint, uint>();
            List<uint> remove = new List<uint>();
            foreach (KeyValuePair<uint, List<uint>> kvp in serials)
            {
                List<uint> entry = kvp.Value;
                // Texts touching one polyline, or three or more, are not joined.
                if (entry.Count == 2)
                { // If two polysegs share same text
                    remove.Add(kvp.Key);
                    // alignment 1
                    IPolyseg polyseg0 = concordanceAccess.Lookup(entry[0]) as IPolyseg;
                    // alignment 2
                    IPolyseg polyseg1 = concordanceAccess.Lookup(entry[1]) as IPolyseg;
                    if (polyseg0 is not null && polyseg1 is not null)
                    {
                        Linestring joinLine = Linestring.JoinLines(polyseg0, polyseg1);
                        if (joinLine is not null)
                        {
                            // Only the first mapping for a serial is kept, and a polyline that is
                            // itself the joined result is not remapped.
                            if (!modify.ContainsKey(entry[0]) && entry[0] != joinLine.SerialNumber)
                                modify.Add(entry[0], joinLine.SerialNumber);
                            if (!modify.ContainsKey(entry[1]) && entry[1] != joinLine.SerialNumber)
                                modify.Add(entry[1], joinLine.SerialNumber);
                            joinedItems++;
                        }
                    }
                }
            }
            if (modify.Count <= 0)
                return joinedItems;
            // Each two-entry list has its old serials replaced by the joined line's serial, so it
            // stays in the map for the next pass.
            foreach (uint key in remove)
            {
                bool flag = false;
                List<uint> list = serials[key];
                for (int i = 0; i < list.Count; i++)
                {
                    uint u = list[i];
                    if (modify.ContainsKey(u))
                    {
                        flag = true;
                        list[i] = modify[u];
                    }
                }
                if (flag)
                    serials[key] = list;
            }
            return joinedItems;
        }
    }
}
