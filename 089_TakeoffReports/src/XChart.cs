/*
 * Reads a cross-section chart out of drawing entities. It collects grid lines and label texts,
 * attaches the numeric labels to grid lines, fills unlabelled grids by linear interpolation, and
 * then converts drawing points into chart coordinates. Callers feed entities through Add or
 * AddGrid; each accepted grid recomputes the padded chart limits once enough grids exist, and
 * texts are kept only if they fall inside those limits. Compute then sorts and dedupes the grids,
 * splits texts into axis labels and elevation labels, and values the grids. GetGridLinesForSection
 * and ComputeXSectionPoint rely on the sorted, valued lists Compute leaves behind. Some failures
 * are reported only through Status, not through Compute's return value.
 */
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry;

namespace Takeoff.Reports
{
    public class XChart
    {
        /// <summary>
        /// Source of the chart settings read throughout: Type (FAA or not), BelowAbove,
        /// LabelDistance and the two scales.
        /// </summary>
        private XSectionGraph m_XSectionGraph;
        /// <summary>
        /// Receives grids whose GType is Vertical (see AddGrid). Once sorted by X, their values
        /// give the horizontal coordinate of a section point.
        /// </summary>
        private List<XGrid> m_HorzGridList;
        /// <summary>
        /// Receives every accepted grid that is not Vertical. Once sorted by Y, their values are
        /// elevations.
        /// </summary>
        private List<XGrid> m_VertGridList;
        /// <summary>
        /// Texts accepted by Add. After ShiftXText or TrimTextByAngle, only the labels used for
        /// m_HorzGridList remain here.
        /// </summary>
        private List<XText> m_TextList;
        /// <summary>
        /// Texts moved out of m_TextList, later linked to the grids of m_VertGridList.
        /// </summary>
        private List<XText> m_NoValueList;
        private List<OneXSection> m_ListXSections;
        /// <summary>
        /// Chart extent from the grid bounding boxes, padded by LabelDistance. It only means
        /// something while m_LimitsValid is true.
        /// </summary>
        private Limits3D m_Limits;
        private bool m_LimitsValid;
        private XStatusCode m_Status;
        /// <summary>
        /// Y distance between the two grids of the last interval interpolated in
        /// ComputeXSectionPointGrid. It is kept between calls for sections that have only one grid.
        /// </summary>
        private double m_SpanY;
        /// <summary>
        /// Value difference over that same interval. It starts as NaN, so a single-grid section
        /// mapped before any interpolation gets a NaN Y and the call fails.
        /// </summary>
        private double m_ValueStep = double.NaN;
    
        public XChart(XSectionGraph graph)
        {
            this.m_XSectionGraph = graph;
            this.m_HorzGridList = new List<XGrid>();
            this.m_VertGridList = new List<XGrid>();
            this.m_TextList = new List<XText>();
            this.m_NoValueList = new List<XText>();
            this.m_ListXSections = new List<OneXSection>();
            this.m_Limits.Initialize();
            this.m_LimitsValid = false;
            // Starts as Valid. Compute, ShiftYText and TrimTextByAngle may overwrite it later.
            this.m_Status = XStatusCode.Valid;
        }

        public bool LimitsValid
        {
            get { return this.m_LimitsValid; }
        }

        public Limits3D Limits
        {
            get { return this.m_Limits; }
        }

        public XStatusCode Status
        {
            get { return this.m_Status; }
        }

        
        /// <summary>
        /// Accepts only XGrid entities of known type. Setting Used keeps Add from taking the same
        /// grid twice, and the limits are recomputed on every accepted grid, so they grow as the
        /// chart fills.
        /// </summary>
        public void AddGrid(XEntity entity)
        {
            XGrid gridInfo = entity as XGrid;
            if (gridInfo == null || gridInfo.GType == GridType.Unknown)
            {
                return;
            }

            // Vertical grids go into m_HorzGridList and all others into m_VertGridList, matching
            // how the lists are later sorted by X and by Y.
            if (gridInfo.GType == GridType.Vertical)
                m_HorzGridList.Add(gridInfo);
            else
                m_VertGridList.Add(gridInfo);

            gridInfo.Used = true;
            this.ComputeLimits();
        }

        /// <summary>
        /// Sections are appended as given, with no duplicate check. Ordering and limits come later
        /// from UpdateXSectionLimits.
        /// </summary>
        public void AddXSection(OneXSection section)
        {
            m_ListXSections.Add(section);
        }

        /// <summary>
        /// Gives each section the full chart width and a Y band bounded by the neighbouring station
        /// texts. It reads m_Limits, so it only gives useful bands after the grids have made the
        /// limits valid.
        /// </summary>
        public void UpdateXSectionLimits()
        {
            if (m_ListXSections.Count <= 0)
            {
                return;
            }

            // Orders the sections by station-text Y. Sections with no station text sort first.
            m_ListXSections.Sort(CompareXSection);
            Point3D ptMin = new Point3D(), ptMax = new Point3D();
            OneXSection prevSection = null;
            for (int i = 0; i < m_ListXSections.Count; ++i)
            {
                OneXSection section = m_ListXSections[i];
                OneXSection nextSection = i < m_ListXSections.Count - 1 ? m_ListXSections[i + 1] : null;
                ptMin.X = m_Limits.ptMin.X;
                ptMax.X = m_Limits.ptMax.X;

                // Example: stations at Y 10, 40 and 70 with chart Y from -5 to 100. With
                // BelowAbove the bands are [-5,10], [10,40] and [40,70]; without it they are
                // [10,40], [40,70] and [70,100].
                if (m_XSectionGraph.BelowAbove)
                {
                    ptMin.Y = prevSection != null ? prevSection.StationPoint.Y : m_Limits.ptMin.Y;
                    ptMax.Y = section.StationPoint.Y;
                }
                else
                {
                    ptMin.Y = section.StationPoint.Y;
                    ptMax.Y = nextSection != null ? nextSection.StationPoint.Y : m_Limits.ptMax.Y;
                }

                section.UpdateLimits(ptMin, ptMax);
                prevSection = section;
            }
        }

        // returns true if a intersects one of the grids of the matching list
        private bool BelowCore(XGrid a)
        {
            // A Horizontal candidate is tested against m_HorzGridList, which holds Vertical-type
            // grids, and the reverse for a Vertical candidate. A grid therefore counts when it
            // crosses a grid of the other orientation. Unknown grids never count.
            switch (a.GType)
            {
                case GridType.Unknown:
                    return false;
                case GridType.Horizontal:
                    if (m_HorzGridList.Count <= 0)
                    {
                        break;
                    }

                    foreach (XGrid b in m_HorzGridList)
                    {
                        if (b.Intersect(a))
                        {
                            return true;
                        }
                    }
                    break;
                case GridType.Vertical:
                    if (m_VertGridList.Count <= 0)
                    {
                        break;
                    }

                    foreach (XGrid b in m_VertGridList)
                    {
                        if (b.Intersect(a))
                        {
                            return true;
                        }
                    }
                    break;
            }
            return false;
        }


        // returns true if the entity is inside the currently calculated limits of the chart
        public bool Include(XEntity entity)
        {
            // Grids are tested by their centre, polylines by their whole bounding box and texts by
            // their alignment point. Every non-grid case fails while the limits are not yet valid,
            // and types not listed also fail.
            switch (entity.Type)
            {
                case GraphItemType.HorzGrid:
                case GraphItemType.VertGrid:
                    return Include(entity as XGrid);
                case GraphItemType.PolySeg:
                    XPolySeg poly = entity as XPolySeg;
                    if (poly == null || this.m_LimitsValid == false)
                    {
                        return false;
                    }
                    if (poly.Polyseg == null)
                    {
                        return false;
                    }

                    Limits3D entityLimits = poly.Polyseg.BoundingBox;
                    // The polyline's whole bounding box has to lie within the limits, not just
                    // touch them.
                    if (this.m_Limits.IsLimitsInside(ref entityLimits, false)) 
                    {
                        return true;
                    }
                    return false;
                case GraphItemType.Text:
                case GraphItemType.NoValueText:
                    XText anotherText = entity as XText;
                    if (anotherText == null || this.m_LimitsValid == false)
                    {
                        return false;
                    }
                    if (anotherText.Text == null)
                    {
                        return false;
                    }
                    if (anotherText.Text.Text == null)
                    {
                        return false;
                    }

                    Point3D pos = anotherText.Text.Text.AlignmentPoint;
                    if ((entity.Type) == GraphItemType.Text)
                    {
                        return this.m_Limits.IsPointInside(ref pos, false);
                    }

                    // No-value texts are judged at a point shifted eight text heights: downward
                    // with BelowAbove, upward otherwise. Example: height 2.5 moves the tested
                    // point by 20.
                    double h = 8.0 * anotherText.Text.Text.Height;
                    pos.Y += m_XSectionGraph.BelowAbove ? -h : h;
                    return this.m_Limits.IsPointInside(ref pos, false);
            }
            return false;
        }

        private bool Include(XGrid gridInfo)
        {
            if (gridInfo == null)
            {
                return false;
            }

            if (m_LimitsValid == true)
            {
                if (gridInfo.Polyseg != null)
                {
                    Limits3D polyLimits = gridInfo.Polyseg.BoundingBox;
                    // the center of the grid line has to be inside the limits
                    Point3D center = polyLimits.ptMin + polyLimits.ptMax;
                    // Summing the two corners and halving gives the box centre. For example,
                    // corners (0,10) and (100,12) give (50,11).
                    center = 0.5 * center;
                    if (this.m_Limits.IsPointInside(ref center, false))
                    {
                        return true;
                    }
                    return false;
                }
            }

            // Used before the limits exist, or for a grid with no polyline: the grid is then
            // accepted only if it crosses an already collected grid.
            return BelowCore(gridInfo);
        }

        /// <summary>
        /// Rebuilds the limits from scratch over all grids, so adding a grid can widen them but
        /// never leaves stale bounds.
        /// </summary>
        private void ComputeLimits()
        {
            // FAA charts need one grid in each list; other charts need two in each. Below that,
            // the limits stay as they were and m_LimitsValid is not changed.
            if (m_XSectionGraph.Type == XSectionGraph.GType.FAA)
            {
                if ((m_HorzGridList.Count < 1) || (m_VertGridList.Count < 1))
                    return;
            }
            else
            {
                if ((m_HorzGridList.Count < 2) || (m_VertGridList.Count < 2))
                    return;
            }

            this.m_Limits.Initialize();
            foreach (XGrid gridInfo in m_HorzGridList)
            {
                PolySeg poly = gridInfo.Polyseg;
                if (poly != null)
                {
                    this.m_Limits.ExpandToLimits(poly.BoundingBox);
                }
            }
            foreach (XGrid gridInfo in m_VertGridList)
            {
                PolySeg poly = gridInfo.Polyseg;
                if (poly != null)
                {
                    this.m_Limits.ExpandToLimits(poly.BoundingBox);
                }
            }

            // Pads every side by LabelDistance so that labels just outside the grid box still
            // count. Example: grids spanning X 0..100 and Y 0..50 with LabelDistance 5 give limits
            // X -5..105 and Y -5..55.
            this.m_Limits.ptMax.X += m_XSectionGraph.LabelDistance;
            this.m_Limits.ptMax.Y += m_XSectionGraph.LabelDistance;
            this.m_Limits.ptMin.Y -= m_XSectionGraph.LabelDistance;
            this.m_Limits.ptMin.X -= m_XSectionGraph.LabelDistance;

            this.m_LimitsValid = true;
        }

        public void Add(XEntity entity)
        {
            // Entities already taken by this chart or by AddGrid are ignored, which makes repeated
            // calls harmless.
            if (entity.Used == true)
            {
                return;
            }

            switch (entity.Type)
            {
                case GraphItemType.HorzGrid:
                case GraphItemType.VertGrid:
                    AddGrid(entity);
                    break;
                case GraphItemType.Text:
                    {
                        // Texts are kept only when inside the current limits, so a text offered
                        // before enough grids exist is rejected. Types other than grids and Text
                        // are ignored here.
                        if (Include(entity))
                        {
                            entity.Used = true;
                            XText info = entity as XText;
                            m_TextList.Add(info);
                        }
                    }
                    break;
            }
        }

        // we need to sort the texts by x left->right
        public int CompareX(XText x1, XText x2)
        {
            // When sorting a List<XText>, this overload is the better match than CompareX(XEntity,
            // XEntity). Texts are therefore ordered by exact X, without the 0.1 tolerance.
            if (x1.X < x2.X)
                return -1;
            else if (x1.X > x2.X)
                return 1;
            return 0;
        }

        // returns true if value lies within one of the [start, end] pairs of the list
        private bool InRanges(List<int> ranges, int value)
        {
            int count = ranges.Count;
            if (ranges.Count <= 0)
            {
                return false;
            }

            // Entries are read as inclusive pairs. Example: {0,3,10,12} contains 11 and 3 but not
            // 5.
            for (int i = 0; i < count; i += 2)
            {
                int start = ranges[i];
                int end = ranges[i + 1];
                if (value < start)
                    continue;
                if (value > end)
                    continue;
                return true;
            }
            return false;
        }

        // given an index, locate the next two grids with a value and derive from them
        // the value p1 at the index and the value step per grid
        bool BoundXGrids(int index, bool fAbove, ref double p1, ref double power)
        {
            // fAbove picks m_HorzGridList, otherwise m_VertGridList. An index outside the list
            // returns false without touching p1 or power.
            List<XGrid> gridlist = fAbove ? m_HorzGridList : m_VertGridList;
            if(index < 0 || index >= gridlist.Count)
            {
                return false;
            }


            int index2 = -1;

            double pos1 = double.NaN;

            // Finds the first grid at or after index that already has a value. Its position index2
            // can differ from index when earlier grids are unvalued.
            for(int i=index; i<gridlist.Count; i++)
            {
                XGrid grid = gridlist[i];
                if (double.IsNaN(grid.Value) == false)
                {
                    pos1 = grid.Value;
                    index2 = i;
                    break;
                }
            }

            if (index2 < 0)
            {
                return false;
            }

            int index3 = -1;
            double pos2 = double.NaN;

            for (int i = index2 + 1; i < gridlist.Count; i++)
            {
                XGrid grid = gridlist[i];
                if (double.IsNaN(grid.Value) == false)
                {
                    pos2 = grid.Value;
                    index3 = i;
                    break;
                }
            }

            // no second grid found, keep the value of the first one
            if (index3 < 0)
            {
                // p1 is set either way. The result is true only if power still holds a step from
                // an earlier call, which lets the caller keep stepping past the last valued grid.
                p1 = pos1;
                return double.IsNaN(power) == false;
            }

            // The step is the value change per grid between the two valued grids, adjacent or not.
            power = (pos2 - pos1) / (index3 - index2);

            // Extrapolates back from the first valued grid to index. Example: index 1 with values
            // [NaN, NaN, 20, NaN, 30] gives index2 2 and index3 4. The step is (30-20)/2 = 5, and
            // p1 = 20 - 5*1 = 15.
            if (index != index2)
            {
                p1 = pos1 - power * (index2 - index);
            }
            else
            {
                p1 = pos1;
            }

            return true;
        }

        
        // moves the texts that do not label the grid lines into the no-value list
        private void ShiftXText()
        {
            // Walks backward so that RemoveAt does not shift entries still to be visited. Texts
            // with no numeric value are dropped outright and do not go to m_NoValueList.
            for (int i = m_TextList.Count - 1; i >= 0; i--)
            {
                XText info = m_TextList[i];
                if (double.IsNaN(info.Value))
                {
                    m_TextList.RemoveAt(i);
                    continue;
                }

                double angle = info.Rotation;
                if (double.IsNaN(angle) == false)
                {
                    // IEEERemainder folds the rotation to within a quarter turn of a multiple of
                    // 90 degrees. Texts more than 0.17 rad off any such multiple are dropped.
                    // Example: 1.5 rad folds to about -0.071 and is kept; 0.5 rad is dropped.
                    angle = System.Math.Abs(System.Math.IEEERemainder(angle, 0.5 * System.Math.PI));
                    if (angle > 0.17)
                        m_TextList.RemoveAt(i);
                }
            }


            if (m_TextList.Count < 1)
            {
                return;
            }

            // Sorted bottom to top, so the band searches below can take the first index above a
            // threshold.
            m_TextList.Sort(CompareY);

            double c = 0;
            for (int i = 0; i < m_TextList.Count; i++)
            {
                c += m_TextList[i].Text.Text.Height;
            }
            double count = m_TextList.Count < 1 ? 8.0 : (double)m_TextList.Count;
            // The band width is 1.5 times the average text height. Example: heights of 2 give a
            // band of 3.
            double space = ((c / count) * 1.5);

            double bottom = m_TextList[0].Y;
            double top = m_TextList[m_TextList.Count - 1].Y;
            double t = top - space;
            double b = bottom + space;

            int end = -1;
            int start = -1;
            // end becomes the first index inside the top band (Y above top minus space). start
            // becomes the first index above the bottom band (Y above bottom plus space).
            for (int index = 0; index < m_TextList.Count; index++)
            {
                double val = m_TextList[index].Y;
                if (val > t && end < 0)
                    end = index;
                if (val > b && start < 0)
                    start = index;
            }

            // numTop counts the texts in the top band. numBottom is one less than the number of
            // texts at or below the bottom band.
            int numTop = m_TextList.Count - end;
            int numBottom = start - 1;
            // If neither band holds two or more labels, both bands are widened by one more band
            // width and the indices are recounted.
            if (numTop < 2 && numBottom < 2)
            {
                t -= space;
                b += space;
                end = -1;
                start = -1;
                for (int index = 0; index < m_TextList.Count; index++)
                {
                    double val = m_TextList[index].Y;
                    if (val > t && end < 0)
                        end = index;
                    if (val > b && start < 0)
                        start = index;
                }

                numTop = m_TextList.Count - end;
                numBottom = start - 1;
            }

            bool useBottom = true;
            // The top band is used only when it holds more than two texts and more than the bottom
            // band does. Otherwise the bottom band is used and keeps at least its two lowest
            // texts.
            if (numTop > 2 && numTop > numBottom)
            {
                useBottom = false;
            }
            else if (start < 2)
            {
                start = 2;
            }

            // Texts outside the chosen band move to m_NoValueList. Going backward keeps the
            // remaining indices valid after each RemoveAt.
            for (int index = m_TextList.Count - 1; index >= 0; index--)
            {
                if (useBottom)
                {
                    if (index >= start)
                    {
                        m_NoValueList.Add(m_TextList[index]);
                        m_TextList.RemoveAt(index);
                    }
                    else if (index == start - 1)
                    {
                        // The last text kept in the bottom band is also moved if any lower text
                        // lies within LabelDistance of it in X. This keeps stacked labels out of
                        // the axis row.
                        bool close = false;
                        for (int j = index - 1; j >= 0; j--)
                        {
                            if (Math.Abs(m_TextList[index].X - m_TextList[j].X) < m_XSectionGraph.LabelDistance)
                            {
                                close = true;
                            }
                        }

                        if (close)
                        {
                            m_NoValueList.Add(m_TextList[index]);
                            m_TextList.RemoveAt(index);
                        }
                    }
                }
                else if (index < end)
                {
                    m_NoValueList.Add(m_TextList[index]);
                    m_TextList.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Gives values to the grids of both lists from the texts sorted out earlier, then fills
        /// gaps by interpolation. Grids left without a value are removed. Failure is reported only
        /// through m_Status.
        /// </summary>
        void ShiftYText()
        {
            m_TextList.Sort(CompareX); // sort from left to right

            XText pText, pPrevText;
            double tO, tP;

            #region TextList Empty
            // With no axis texts, each unvalued grid takes a value from its own geometry. That
            // value is the top Y of its vertical polyline, or else the top Z of its polyline,
            // minus 0.1.
            if ((m_TextList.Count == 0))
            {
                bool foundok = false;
                foreach (XGrid gridInfo in m_HorzGridList)
                {
                    if (double.IsNaN(gridInfo.Value) == false)
                    {
                        continue;
                    }
                    if (gridInfo.Polyseg == null)
                    {
                        continue;
                    }

                    PolySeg polyInfo = ((IVerticalPolyseg)((gridInfo.Entity as IPolyseg))).ComputeVerticalPolySeg();
                    if (polyInfo != null)
                    {
                        Limits3D limits = polyInfo.BoundingBox;
                        tO = limits.ptMax.Y - 0.1;
                    }
                    else
                    {
                        Limits3D polyInfo2 = gridInfo.Polyseg.BoundingBox;
                        tO = polyInfo2.ptMax.Z - 0.1;
                    }

                    if (double.IsNaN(tO) == false)
                    {
                        gridInfo.Value = tO;
                        if (tO != 0)
                        {
                            foundok = true;
                        }
                    }
                }

                // If no such value turned out nonzero, status becomes InText. m_VertGridList is
                // then left unprocessed.
                if (foundok == false)
                {
                    this.m_Status = XStatusCode.InText;
                    return;
                }
            }

            #endregion


            #region TextList Not Empty
            else
            {
                tP = 0;
                // The first text's height sets the X spacing below which two labels count as
                // colliding. It stays 0 if that entity is not a TextEntity.
                TextEntity ent = m_TextList[0].Entity as TextEntity;
                if (ent != null)
                {
                    tP = ent.Height;
                }

                //get rid of too close texts
                for (int i = (m_TextList.Count - 1); i > 0; i--)
                {
                    pText = m_TextList[i];
                    pPrevText = m_TextList[i - 1];
                    // Exact repeats (value and X both within 0.1) keep only the left text.
                    if (Math.Abs(pText.Value - pPrevText.Value) < 0.1 && Math.Abs(pText.X - pPrevText.X) < 0.1)
                    {
                        m_TextList.RemoveAt(i);
                        continue;
                    }

                    // Two different labels closer in X than one text height are both discarded as
                    // ambiguous. The extra decrement skips the removed neighbour. Example: height
                    // 2.5 with texts at X 10 and 11.5 removes both.
                    if (Math.Abs(pText.X - pPrevText.X) < tP)
                    {
                        m_TextList.RemoveAt(i);
                        m_TextList.RemoveAt(i - 1);
                        --i;
                    }
                }

                // When there are no more texts than grids, every text may set a grid value.
                // Otherwise only texts closer than LabelDistance to their checked grid may.
                bool allGridsHaveText = (m_TextList.Count <= m_HorzGridList.Count);

                // we need to link text to each grid ...
                foreach (XText text in m_TextList)
                {
                    foreach (XGrid gridInfo in m_HorzGridList)
                    {
                        if (double.IsNaN(gridInfo.Value))
                        {
                            text.CheckGrid(true, gridInfo);
                        }
                    }

                    // Only grids still without a value are offered to CheckGrid. The m_Distance it
                    // leaves on the text decides whether SetGridValue runs.
                    if (allGridsHaveText == true || text.m_Distance < m_XSectionGraph.LabelDistance)
                    {
                        text.SetGridValue();
                    }
                }
            }
            #endregion

            // Finds the first grid from the left whose value is about zero (within 0.1).
            int tR = -1;
            for (int i = 0; i < m_HorzGridList.Count; ++i)
            {
                XGrid g = m_HorzGridList[i];
                if (double.IsNaN(g.Value) == true)
                    continue;
                if (Math.Abs(g.Value) >= 0.1)
                    continue;

                tR = i;
                break;
            }

            // Positive values left of that zero grid are negated, so unsigned labels on both sides
            // read as signed offsets. Example: 20, 10, 0, 10, 20 becomes -20, -10, 0, 10, 20.
            if (tR > 0)
            {
                for (int i = 0; i < tR; ++i)
                {
                    XGrid g = m_HorzGridList[i];
                    if (double.IsNaN(g.Value) == true)
                        continue;
                    if (g.Value <= 0)
                        continue;
                    g.Value = -g.Value;
                }
            }

            // tS is the value expected at the current grid and tT the step per grid. Example:
            // values [NaN, 10, NaN, 30] become [0, 10, 20, 30]. Grid 0 is extrapolated back with
            // step 10, grid 2 gets the running 20, and grid 3 keeps the step 10 even though no
            // valued grid follows it.
            double tS = double.NaN;
            double tT = double.NaN;

            // ... and deal with each grid accordingly
            for (int i = 0; i < m_HorzGridList.Count; ++i)
            {
                XGrid g = m_HorzGridList[i];
                if (double.IsNaN(g.Value) == false)
                {
                    BoundXGrids(i, true, ref tS, ref tT);
                    tS += tT;
                    continue;
                }

                // A known running value is used directly. Otherwise BoundXGrids may extrapolate
                // from valued grids further right. If neither works, the grid stays NaN.
                if ((double.IsNaN(tS) == false && double.IsNaN(tT) == false) || BoundXGrids(i, true, ref tS, ref tT) == true)
                {
                    g.Value = tS;
                    tS += tT;
                }
            }

            // Grids that could not be valued are removed, so later lookups only see valued grids.
            for (int i = m_HorzGridList.Count - 1; i >= 0; i--)
            {
                if (double.IsNaN(m_HorzGridList[i].Value))
                {
                    m_HorzGridList.RemoveAt(i);
                }
            }


            #region NoValue Text List

            {
                // Sorted bottom to top before the same geometry fallback and linking used above.
                m_NoValueList.Sort(CompareY);

                if ((m_NoValueList.Count == 0))
                {
                    bool foundok = false;
                    foreach (XGrid gridInfo in m_VertGridList)
                    {
                        if (double.IsNaN(gridInfo.Value) == false)
                        {
                            continue;
                        }
                        if (gridInfo.Polyseg == null)
                        {
                            continue;
                        }

                        PolySeg polyInfo = ((IVerticalPolyseg)((gridInfo.Entity as IPolyseg))).ComputeVerticalPolySeg();
                        if (polyInfo != null)
                        {
                            Limits3D limits = polyInfo.BoundingBox;
                            tO = limits.ptMax.Y - 0.1;
                        }
                        else
                        {
                            Limits3D polyInfo2 = gridInfo.Polyseg.BoundingBox;
                            tO = polyInfo2.ptMax.Z - 0.1;
                        }

                        if (double.IsNaN(tO) == false)
                        {
                            gridInfo.Value = tO;
                            if (tO != 0)
                            {
                                foundok = true;
                            }
                        }
                    }

                    if (foundok == false)
                    {
                        this.m_Status = XStatusCode.InText;
                        return;
                    }
                }
                else
                {
                    // Only texts that both carry values are compared. A later repeat within 0.1 in
                    // value and Y is dropped.
                    for (int i = (m_NoValueList.Count - 1); i > 0; i--)
                    {
                        pText = m_NoValueList[i];
                        pPrevText = m_NoValueList[i - 1];

                        if (double.IsNaN(pText.Value) == false)
                        {
                            if (double.IsNaN(pPrevText.Value) == false)
                            {
                                if (Math.Abs(pText.Value - pPrevText.Value) < 0.1 && Math.Abs(pText.Y - pPrevText.Y) < 0.1)
                                {
                                    m_NoValueList.RemoveAt(i);
                                }
                            }
                        }

                    }

                    bool allGridsHaveText = (m_NoValueList.Count <= m_VertGridList.Count);

                    // we need to link NoValue text to each grid ...
                    foreach (XText text in m_NoValueList)
                    {
                        foreach (XGrid gridInfo in m_VertGridList)
                        {
                            // Every vertical-list grid is offered here, including ones that
                            // already have a value. This differs from the loop over m_HorzGridList
                            // above.
                            text.CheckGrid(false, gridInfo);
                        }
                        
                        if (allGridsHaveText == true || text.m_Distance < m_XSectionGraph.LabelDistance)
                        {
                            text.SetGridValue();
                        }
                    }

                }

            }

            if (m_XSectionGraph.Type == XSectionGraph.GType.FAA)
            {
                return;
            }
            #endregion
            

            #region CalculateVertGrid

            // Same interpolation and removal as for m_HorzGridList, now along Y. See the example
            // above.
            tS = double.NaN;
            tT = double.NaN;
                    
            for (int i = 0; i < m_VertGridList.Count; ++i)
            {
                XGrid g = m_VertGridList[i];
                if (double.IsNaN(g.Value) == false)
                {
                    BoundXGrids(i, false, ref tS, ref tT);
                    tS += tT;
                    continue;
                }

                if ((double.IsNaN(tS) == false && double.IsNaN(tT) == false) || BoundXGrids(i, false, ref tS, ref tT) == true)
                {
                    g.Value = tS;
                    tS += tT;
                }
            }
                
            for (int i = m_VertGridList.Count - 1; i >= 0; i--)
            {
                if (double.IsNaN(m_VertGridList[i].Value))
                {
                    m_VertGridList.RemoveAt(i);
                }
            }
            #endregion
        }

        /// <summary>
        /// FAA variant of the text split. Tilted texts move to m_NoValueList, and unvalued
        /// elevation grids are taken from the nearest remaining text or from geometry.
        /// </summary>
        XStatusCode TrimTextByAngle()
        {
            for (int i = m_TextList.Count - 1; i >= 0; i--)
            {
                XText text = m_TextList[i];
                if (text == null)
                    continue;
                if (text.Text == null)
                    continue;
                if (text.Text.Text == null)
                    continue;
                double angle = text.Text.Text.RotateAngle;
                // Angles above a quarter turn are measured from 90 degrees instead. Example: 1.5
                // rad becomes about 0.071 and is kept; 0.3 rad is moved.
                if (angle > (0.25 * Math.PI))
                {
                    angle = (Math.PI / 2.0) - angle;
                }

                angle = Math.Abs(angle);
                if (angle > 0.17)
                {
                    m_NoValueList.Add(text);
                    m_TextList.RemoveAt(i);
                }
            }


            // With no upright text left, the same geometry fallback as in ShiftYText applies, and
            // InText is returned if nothing nonzero is found.
            if (m_TextList.Count == 0)
            {
                bool foundok = false;

                foreach (XGrid gridInfo in m_VertGridList)
                {
                    if (double.IsNaN(gridInfo.Value) == false)
                    {
                        continue;
                    }
                    if (gridInfo.Polyseg == null)
                    {
                        continue;
                    }

                    PolySeg polyInfo = ((IVerticalPolyseg)((gridInfo.Entity as IPolyseg))).ComputeVerticalPolySeg();
                    double tO;
                    if (polyInfo != null)
                    {
                        Limits3D limits = polyInfo.BoundingBox;
                        tO = limits.ptMax.Y - 0.1;
                    }
                    else
                    {
                        Limits3D limits = gridInfo.Polyseg.BoundingBox;
                        tO = limits.ptMax.Z - 0.1;
                    }

                    if (double.IsNaN(tO) == false)
                    {
                        gridInfo.Value = tO;
                        if (tO != 0)
                        {
                            foundok = true;
                        }
                    }

                }

                if (foundok == false)
                    return XStatusCode.InText;
            }
            else
            {
                foreach (XGrid gridInfo in m_VertGridList)
                {
                    if (double.IsNaN(gridInfo.Value) == false)
                    {
                        continue;
                    }

                    XText result = null;
                    // Only texts within 12 units of the grid's Y are considered, and the closest
                    // wins. Example: grid at Y 100 with texts at Y 95 and 108 picks the one at 95.
                    double tD = 12.0;
                    foreach (XText info in m_TextList)
                    {
                        double dist = Math.Abs(info.Y - gridInfo.Y);
                        if (dist < tD)
                        {
                            result = info;
                            tD = dist;
                        }
                    }

                    if (result != null)
                    {
                        // The value comes from the text's Elevation, not from the XText Value used
                        // elsewhere.
                        gridInfo.Value = result.Text.Elevation;
                    }
                }
            }

            return XStatusCode.Valid;
        }

        /// <summary>
        /// Picks the run of elevation grids that belongs to the section around pCen, sorted by Y.
        /// FAA charts have no such run and get null.
        /// </summary>
        public List<XGrid> GetGridLinesForSection(Point3D pCen)
        {
            if (m_XSectionGraph.Type == XSectionGraph.GType.FAA)
            {
                return null;
            }

            // The search starts with a 4-unit window. Each later match within it takes over the
            // index and narrows the window, except that a match at index 0 does not narrow it.
            // With no match at all, index stays 0.
            double vw = 4.0;

            // search the grid line closest to the y of pCen
            int index = 0;
            for (int i = 0; i < m_VertGridList.Count; i++)
            {
                XGrid info = m_VertGridList[i];
                if (double.IsNaN(info.Value))
                    continue;

                double dy = Math.Abs(pCen.Y - info.Y);
                if (dy >= vw)
                    continue;
                index = i;
                if (i != 0)
                    vw = dy;
            }

            List<XGrid> listHorzGrid = new List<XGrid>();

            {
                // From the chosen grid the run extends upward while values strictly rise and
                // downward while they strictly fall. It stops where the repeating labels of a
                // neighbouring section begin.
                listHorzGrid.Add(m_VertGridList[index]);
                double tS = m_VertGridList[index].Value;
                if (index < m_VertGridList.Count - 1)
                {
                    // Example: values by Y [100, 105, 110, 95, 100, 105] with pCen nearest index
                    // 4. Going up adds index 5; going down adds index 3 and stops at index 2,
                    // since 110 is not below 95.
                    for (int m = index + 1; m < m_VertGridList.Count; m++)
                    {
                        XGrid info = m_VertGridList[m];
                        if (double.IsNaN(info.Value) == true)
                            continue;
                        if (info.Value <= tS)
                            break;
                        tS = info.Value;
                        listHorzGrid.Add(info);
                    }
                }
                tS = m_VertGridList[index].Value;
                if (index > 0)
                {
                    for (int n = index - 1; n >= 0; n--)
                    {
                        XGrid info = m_VertGridList[n];
                        if (double.IsNaN(info.Value) == true)
                            continue;
                        if (info.Value >= tS)
                            break;
                        tS = info.Value;
                        // When walking down, the grid at index 0 is only taken if the list has at
                        // most two grids.
                        if (n > 0 || m_VertGridList.Count <= 2)
                        {
                            listHorzGrid.Add(info);
                        }
                    }

                }
            }

            listHorzGrid.Sort(CompareY);
            return listHorzGrid;
        }

        /// <summary>
        /// FAA charts map through one reference grid and the chart scales. Other charts interpolate
        /// between grids.
        /// </summary>
        public bool ComputeXSectionPoint(Point3D ptIn, ref Point3D ptX, List<XGrid> horzForThisSection)
        {
            if (m_XSectionGraph.Type == XSectionGraph.GType.FAA)
            {
                return ComputeXSectionPointNoGrid(ptIn, ref ptX);
            }
            else
            {
                return ComputeXSectionPointGrid(ptIn, ref ptX, horzForThisSection);
            }
        }

        public bool ComputeXSectionPointNoGrid(Point3D ptIn, ref Point3D ptX)
        {
            // Needs exactly one grid in m_HorzGridList and at least one in m_VertGridList.
            // Otherwise no point is produced.
            if (m_HorzGridList.Count != 1 || m_VertGridList.Count < 1)
                return false;
            double d = m_HorzGridList[0].X;
            if (double.IsNaN(d))
                return false;

            // Example: grid at X 50, point at X 80 and HorizontalScale 2 give 60.
            ptX.X = (ptIn.X - d) * m_XSectionGraph.HorizontalScale;


            XGrid info2 = m_VertGridList[0];

            if (double.IsNaN(info2.Y) || double.IsNaN(info2.Value))
                return false;
            // Example: reference grid at Y 10 valued 100, point at Y 15 and VerticalScale 0.5 give
            // 102.5.
            ptX.Y = info2.Value + (ptIn.Y - info2.Y) * m_XSectionGraph.VerticalScale;
            return true;
        }

        public bool ComputeXSectionPointGrid(Point3D ptIn, ref Point3D ptX, List<XGrid> horzForThisSection)
        {
            double q = 0, s = 0, t = 0, u = 0;
            bool done = false;

            // Drops unvalued grids from index 1 on. The first grid is kept even without a value.
            for (int i = m_HorzGridList.Count - 1; i >= 1; i--)
            {
                if (double.IsNaN(m_HorzGridList[i].Value) == true)
                {
                    m_HorzGridList.RemoveAt(i);
                    continue;
                }
            }

            XGrid first = m_HorzGridList[0];
            for (int i = 1; i < m_HorzGridList.Count; i++)
            {
                XGrid info = m_HorzGridList[i];
                q = first.X;
                s = info.X;
                if (double.IsNaN(q) == false && double.IsNaN(s) == false)
                {
                    // Besides the interval that contains the point, the first interval also takes
                    // points left of the first grid and the last interval takes points right of
                    // the last grid. Such points are extrapolated linearly.
                    if (ptIn.X >= q && ptIn.X < s || (i == 1 && ptIn.X < q) || (i == m_HorzGridList.Count - 1 && ptIn.X >= s)) // we locate an interval where ptIn.x falls in
                    {
                        if (Math.Abs(ptIn.X - q) < 0.001) // corre to left grid
                        {
                            ptX.X = first.Value;
                        }
                        else if (Math.Abs(ptIn.X - s) < 0.001) // corre to right grid
                        {
                            ptX.X = info.Value;
                        }
                        else
                        {
                            double t1;
                            // Example: grids at X 100 (value 0) and X 120 (value 10) with the
                            // point at X 105 give t 0.25 and 2.5; a point at X 90 gives t -0.5 and
                            // -5. Two grids at the same X give 0/0, replaced by 0.5.
                            t1 = (ptIn.X - q) / (s - q);
                            if (double.IsNaN(t1))
                            {
                                t1 = 0.5;
                            }

                            ptX.X = first.Value;

                            double d0;
                            d0 = (info.Value - first.Value) * t1;
                            ptX.X += d0;

                        }

                        done = true;
                        break;
                    }
                }
                first = info;
            }

            if (done == false || double.IsNaN(ptX.X) == true)
                return false;

            done = false;
            // The Y coordinate uses the grids chosen for this section, for example by
            // GetGridLinesForSection, rather than the whole list.
            first = horzForThisSection[0];

            if (horzForThisSection.Count > 1)
            {
                for (int i = 1; i < horzForThisSection.Count; i++)
                {
                    XGrid info = horzForThisSection[i];
                        
                    double first1 = first.Y;
                    double info1 = info.Y;
                    if (double.IsNaN(first1) == false && double.IsNaN(info1) == false)
                    {
                        if (ptIn.Y >= first1 && ptIn.Y < info1 || (i == 1 && ptIn.Y < first1) || (i == horzForThisSection.Count - 1 && ptIn.Y >= info1)) // we locate an interval where ptIn.y falls in
                        {
                            if (Math.Abs(ptIn.Y - first1) < 0.001) // corre to lower grid
                            {
                                ptX.Y = first.Value;
                            }
                            else if (Math.Abs(ptIn.Y - info1) < 0.001) // corre to upper grid
                            {
                                ptX.Y = info.Value;
                            }
                            else
                            {
                                // Span and value step are stored in fields so that a later
                                // single-grid section can reuse them.
                                m_SpanY = info1 - first1;
                                t = (ptIn.Y - first1) / m_SpanY;
                                if (double.IsNaN(t))
                                {
                                    t = 0.5;
                                }

                                u = first.Value;
                                m_ValueStep = (info.Value - u);
                                ptX.Y = u;
                                double p1;
                                p1 = m_ValueStep * t;
                                ptX.Y += p1;
                            }

                            done = true;
                            break;
                        }
                    }

                    first = info;
                }
            }
            else
            {
                // A single-grid section borrows the span and step of the last interval
                // interpolated in an earlier call. Results therefore depend on call order, and
                // before such a call the step is NaN and the point fails.
                u = first.Value;
                t = (ptIn.Y - first.Y) / m_SpanY;
                if (double.IsNaN(t))
                {
                    t = 0.5;
                }

                ptX.Y = u;
                double p1;
                p1 = m_ValueStep * t;
                ptX.Y += p1;
                done = true;
            }

            // Any NaN that reached Y turns the result into a failure even when an interval was
            // found.
            if (double.IsNaN(ptX.Y) == true)
            {
                done = false;
            }

            return done;
        }


        public void SortGrid()
        {
            m_HorzGridList.Sort(CompareX);
            m_VertGridList.Sort(CompareY);
        }

        /// <summary>
        /// Reads the point used for ordering: a text's alignment point, or the first node of a
        /// polyline or grid. Other types yield the origin and still return true.
        /// </summary>
        static internal bool GetXPoint(XEntity a, ref Point3D b)
        {
            b = new Point3D();
            switch (a.Type)
            {
                case GraphItemType.Text:
                case GraphItemType.NoValueText:
                    XText text = a as XText;
                    if (text == null)
                        return false;
                    if (text.Text == null)
                        return false;
                    if (text.Text.Text == null)
                        return false;
                    b = text.Text.Text.AlignmentPoint;
                    break;
                case GraphItemType.PolySeg:
                case GraphItemType.HorzGrid:
                case GraphItemType.VertGrid:
                    XPolySeg poly = a as XPolySeg;
                    if (poly == null)
                    {
                        return false;
                    }
                    if (poly.Polyseg == null)
                        return false;
                    if (poly.Polyseg.FirstNode == null)
                        return false;
                    b = poly.Polyseg.FirstNode.Point;
                    break;
            }

            return true;
        }

        public int CompareX(XEntity o1, XEntity o2)
        {
            Point3D p1 = new Point3D();
            if (GetXPoint(o1, ref p1) == false)
                return -1;
            Point3D p2 = new Point3D();
            if (GetXPoint(o2, ref p2) == false)
                return 1;
            // Points closer than 0.1 compare as equal. An entity whose point can't be read
            // compares as smaller.
            if (p1.X < (p2.X - 0.1))
            {
                return -1;
            }
            if (p1.X > (p2.X + 0.1))
            {
                return 1;
            }
            return 0;
		}

        public int CompareY(XEntity o1, XEntity o2)
        {
            Point3D p1 = new Point3D();
            if (GetXPoint(o1, ref p1) == false)
                return -1;
            Point3D p2 = new Point3D();
            if (GetXPoint(o2, ref p2) == false)
                return 1;
            if (p1.Y < (p2.Y - 0.1))
            {
                return -1;
            }
            if (p1.Y > (p2.Y + 0.1))
            {
                return 1;
            }
            return 0;
        }

        public int CompareXSection(OneXSection o1, OneXSection o2)
        {
            double a = 0, b = 0;
            bool p1N = true, p2N = true;
            if (o1 != null)
            {
                if (o1.StationText != null)
                {
                    if (o1.StationText.Text != null)
                    {
                        if (o1.StationText.Text.Text != null)
                        {
                            p1N = false;
                        }
                    }
                }
            }
            if (o2 != null)
            {
                if (o2.StationText != null)
                {
                    if (o2.StationText.Text != null)
                    {
                        if (o2.StationText.Text.Text != null)
                        {
                            p2N = false;
                        }
                    }
                }
            }

            // Sections without a station text sort before those with one. Among the rest, the
            // station text's alignment Y decides, with a 0.1 tolerance.
            if ((p1N) == true && (p2N) == true)
            {
                return 0;
            }
            if (p1N == true)
                return -1;
            if (p2N == true)
                return 1;

            Point3D p1 = o1.StationText.Text.Text.AlignmentPoint;
            a = p1.Y;
            Point3D p2 = o2.StationText.Text.Text.AlignmentPoint;
            b = p2.Y;

            if (a < b - 0.1)
            {
                return -1;
            }
            if (a > b + 0.1)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Measures how far a text sits from the chart's label corner. 8.0 is returned when the
        /// text or either grid list is missing.
        /// </summary>
        public double Distance(XEntity entity)
        {
            double d = 8.0;

            double x1, y1;
            Point3D p, p1;
            double v;
            switch (entity.Type)
            {
                case GraphItemType.Text:
                case GraphItemType.NoValueText:
                    XText text = entity as XText;
                    TextEntity ent = (text == null) ? null : ((text.Text == null) ? null : text.Text.Text);
                    if (ent == null)
                    {
                        break;
                    }
                    if (m_HorzGridList.Count <= 0 || m_VertGridList.Count <= 0)
                    {
                        break;
                    }
                    // The reference X is that of the middle grid of m_HorzGridList. Example: five
                    // grids give index 2.
                    int index = m_HorzGridList.Count / 2;
                    if (index < 0)
                        index = 0;
                    if (index >= m_HorzGridList.Count)
                        index = 0;
                    x1 = m_HorzGridList[index].X;
                    // The reference Y is the last grid of m_VertGridList with BelowAbove,
                    // otherwise the first. With the list sorted by Y, that is its top or bottom
                    // grid.
                    y1 = m_XSectionGraph.BelowAbove ? m_VertGridList[m_VertGridList.Count - 1].Y : m_VertGridList[0].Y;
                    p = new Point3D(x1, y1);
                    p1 = text.Text.Text.AlignmentPoint;
                    // The tolerance v scales with the text width.
                    v = text.Text.Width / 42.5;
                    // With a single elevation grid, a no-value text lying more than v on the wrong
                    // side of the reference Y keeps the default 8.0.
                    if (m_VertGridList.Count == 1 && entity.Type == GraphItemType.NoValueText)
                    {
                        if (m_XSectionGraph.BelowAbove == true)
                        {
                            if (p.Y > p1.Y + v)
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (p.Y < p1.Y - v)
                            {
                                break;
                            }
                        }
                    }
                    // Otherwise the result is the length from the text's alignment point to the
                    // reference point.
                    d = Line2D.Length(ref p1, ref p);
                    break;
            }
            return d;
        }

        /// <summary>
        /// Prepares the chart after all entities are added. It returns false only for too few grids
        /// or an FAA text failure.
        /// </summary>
        public bool Compute()
        {
            // Non-FAA charts need two grids in each list. Each list is sorted and grids within 0.1
            // of their predecessor are removed, walking backward so that removals don't disturb
            // unvisited indices.
            if (m_XSectionGraph.Type != XSectionGraph.GType.FAA)
            {
                if (m_HorzGridList.Count >= 2 && m_VertGridList.Count >= 2)
                {
                    m_HorzGridList.Sort(CompareX); // sort from left to right
                    for (int i = m_HorzGridList.Count - 1; i >= 1; i--)
                    {
                        if (Math.Abs(m_HorzGridList[i].X - m_HorzGridList[i - 1].X) < 0.1)
                        {
                            m_HorzGridList.RemoveAt(i);
                        }
                    }

                    m_VertGridList.Sort(CompareY);
                    for (int i = m_VertGridList.Count - 1; i >= 1; i--)
                    {
                        if (Math.Abs(m_VertGridList[i].Y - m_VertGridList[i - 1].Y) < 0.1)
                        {
                            m_VertGridList.RemoveAt(i);
                        }
                    }
                }
                else
                {
                    this.m_Status = XStatusCode.InGrid;
                    return false;
                }
            }

            if (m_XSectionGraph.Type == XSectionGraph.GType.FAA)
            {
                m_Status = TrimTextByAngle();
                if (m_Status != XStatusCode.Valid)
                    return false;
            }
            else
            {
                // ShiftXText has to run first, since it decides which texts label m_HorzGridList
                // and which go to m_NoValueList. ShiftYText reports failure only in m_Status, so a
                // true result here does not mean Status is Valid.
                ShiftXText();
                ShiftYText();
            }
            return true;
        }

        /// <summary>
        /// Only grids can be outside, and only once limits are valid. Before that, every entity is
        /// treated as not outside.
        /// </summary>
        internal bool Outside(XEntity a)
        {
            if ((a is XGrid) == false)
            {
                return false;
            }
            if (m_LimitsValid == true)
            {
                if (Include(a) == false)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
