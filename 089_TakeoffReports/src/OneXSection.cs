/*
 * Gathers the drawn lines and one station text that make up a single cross-section on a chart,
 * turns the line points into section coordinates, and writes the result either as a stored
 * cross-section on the alignment or as 3D linestrings. Callers first set limits through
 * UpdateLimits or UpdateLimitsGraph and feed entities to Add, which uses Include to decide what
 * belongs here. Compute then checks the chart status, derives the station from the text, and calls
 * ReorderLines to fill each line with converted points. CreateXSection runs last and relies on the
 * station and points set by Compute. Status keeps the reason for the last failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Alignment;
using GraphType = Takeoff.Reports.XSectionGraph.GType;

namespace Takeoff.Reports
{
    public class OneXSection
    {
        #region Private fields
        private Brimeto.Vce.Interfaces.Core.IProjectInternals projectInternals;
        private StoredCrossSection xSection;
        private XSectionGraph xSectionGraph;
        private XChart chart;
        /// <summary>
        /// Compute is the only method that sets the station; CreateXSection refuses to run while it
        /// is NaN.
        /// </summary>
        private double station = Point3D.Undefined.X;
        /// <summary>
        /// Lines accepted by Add. ReorderLines appends converted points to them, and CreateXSection
        /// builds geometry from those points.
        /// </summary>
        private List<XLine> xLines;
        private XText xText;
        /// <summary>
        /// Region that Include and FindStation use to decide whether a line's point lies in this
        /// section; Include honours it only while limitsValid is true.
        /// </summary>
        private Limits3D limits;
        private bool limitsValid;
        /// <summary>
        /// Zero means no error. Compute sets it to a specific code each time it returns false, or
        /// copies the chart's status.
        /// </summary>
        private XStatusCode status;
        #endregion

        #region Constructor
        /// <summary>
        /// Class constructor.
        /// </summary>
        public OneXSection(XSectionGraph graph)
        {
            xSectionGraph = graph;
            status = 0;
            xLines = new List<XLine>();

            // The alignment is cast and dereferenced without a null check, so the graph's
            // alignment must be a ProfileView whose site is an IProjectSite.
            Brimeto.Vce.Alignment.ProfileView pv = xSectionGraph.Alignment as Brimeto.Vce.Alignment.ProfileView;
            projectInternals = ((Brimeto.Vce.Interfaces.SnapIn.IProjectSite)pv.GetSite()).HostingProject as Brimeto.Vce.Interfaces.Core.IProjectInternals;

            // Limits start empty and limitsValid stays false until one of the UpdateLimits methods
            // runs, so Include rejects every line before then.
            limits.Initialize();
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Gets or sets the chart of this cross-section.
        /// </summary>
        public XChart Chart
        {
            get { return chart; }
            set { chart = value; }
        }

        /// <summary>
        /// Stationing text of the cross-section.
        /// </summary>
        public XText StationText
        {
            get { return xText; }
            set { xText = value; }
        }

        /// <summary>
        /// Returns the instance status code.
        /// </summary>
        public XStatusCode Status
        {
            get { return status; }
        }

        /// <summary>
        /// Returns the resulting cross-section (i.e. the resulting geometry).
        /// </summary>
        public StoredCrossSection XSection
        {
            get { return xSection; }
        }

        /// <summary>
        /// Returns the alignment point of the stationing text.
        /// </summary>
        public Point3D StationPoint
        {
            get
            {
                // If any link in the text chain is null, the default-constructed point is returned
                // instead of throwing.
                Point3D pt = new Point3D();
                if (xText != null)
                {
                    if (xText.Text != null)
                    {
                        if (xText.Text.Text != null)
                        {
                            pt = xText.Text.Text.AlignmentPoint;
                        }
                    }
                }
                return pt;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Sets the horizontal limits of the cross-section from the given corners.
        /// </summary>
        /// <param name="ptMin"></param>
        /// <param name="ptMax"></param>
        public void UpdateLimits(Point3D ptMin, Point3D ptMax)
        {
            // Only X and Y are copied; the Z values of the limits keep whatever they held before.
            limits.ptMin.X = ptMin.X;
            limits.ptMin.Y = ptMin.Y;
            limits.ptMax.X = ptMax.X;
            limits.ptMax.Y = ptMax.Y;
            limitsValid = true;
        }

        /// <summary>
        /// Takes the limits from the chart.
        /// </summary>
        public void UpdateLimitsGraph()
        {
            // Copies both the box and its validity flag from the chart, so Chart must be set
            // before this call.
            limits = chart.Limits;
            limitsValid = chart.LimitsValid;
        }

        /// <summary>
        /// Create a cross-section based on the initialized information in the class.
        /// </summary>
        public bool CreateXSection()
        {
            // XSection stays null after every false return, and also after the 3D branch, which
            // creates linestrings rather than a stored cross-section.
            xSection = null;
            if (xLines == null || double.IsNaN(this.station))
                return false;

            Brimeto.Vce.Alignment.ProfileView pv = xSectionGraph.Alignment as Brimeto.Vce.Alignment.ProfileView;
            if (pv == null) 
                return false;

            // The 3D branch maps each section point back to plan: X is the distance travelled from
            // the station point along the direction's angle, and Y becomes the elevation. For
            // example, a node (4, 52.3) becomes the point 4 units from ptS along vec.Angle with Z
            // 52.3.
            if (xSectionGraph.Make3DLines)
            {
                Brimeto.Vce.Interfaces.SnapIn.IMemberManagement container;
                Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment;
                double rest;
                Point3D ptS;
                Vector3D vec;
                container = ((Brimeto.Vce.Core.Components.Project)pv.HostingProject).GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.General);
                if (pv.ComputePolySeg().FindPointFromStation(station, out segment, out rest, out ptS, out vec) == false)
                    return false;

                foreach (XLine xLine in xLines)
                {
                    List<Point3D> nodes = xLine.Nodes;
                    // A linestring needs at least one segment, so lines with fewer than two nodes
                    // are skipped.
                    if (nodes.Count < 2)
                        continue;
                    Linestring line = container.Add<Linestring>();
                    line.Layer = ((Brimeto.Vce.Interfaces.SnapIn.IViewMember)xLine.Entity).Layer;
                    int r = 0;
                    while (r < nodes.Count)
                    {
                        Point3D pt = nodes[r];
                        double x = pt.X;
                        Point3D ptN;
                        Line2D.Traverse(ptS, vec.Angle, x, out ptN);
                        ptN.Z = pt.Y;
                        // The converted plan point is written back into the nodes list before the
                        // list is turned into a polyseg.
                        nodes[r] = ptN;
                        r++;
                    }
                    Brimeto.Vce.Geometry.PolySeg.PolySeg polySeg = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
                    polySeg.Add(nodes.ToArray());
                    line.Append(polySeg, null, false, false);
                }
                // Returns true once the station is found, even when every line was skipped.
                return true;
            }

            // If a stored cross-section already exists at this station (within 2e-06) on the same
            // layer, the method returns false and adds nothing.
            Brimeto.Vce.Alignment.CrossSectionView xSectionView = pv.GetXS_View();
            if (xSectionView != null)
            {
                System.Collections.IEnumerator cse = xSectionView.GetEnumerator();
                try
                {
                    while (cse.MoveNext())
                    {
                        Brimeto.Vce.Alignment.StoredCrossSection scrosssection = cse.Current as Brimeto.Vce.Alignment.StoredCrossSection;
                        if (scrosssection != null && Math.Abs(scrosssection.Station - this.station) < 2e-06 && scrosssection.Layer == xSectionGraph.Layer)
                        {
                            return false;
                        }
                    }
                }
                finally
                {
                    // Disposes the non-generic enumerator the same way a foreach loop would.
                    IDisposable disposable = cse as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
            }
            xSectionView = pv.Create_XS_View();
            // Graphics caching is paused while the section and its nodes are added, and resumed
            // before returning.
            xSectionView.PauseGraphicsCache(true);

            xSection = (Brimeto.Vce.Alignment.StoredCrossSection)xSectionView.Add(typeof(Brimeto.Vce.Alignment.StoredCrossSection));
            xSection.Station = this.station;
            xSection.Layer = xSectionGraph.Layer;
            xSection.ElevationType = Brimeto.Vce.Alignment.StoredCrossSection.TypeOfElevation.FromPolySeg;
            xSection.Visible = true;
            xSection.Color = Brimeto.Vce.Graphics.ByLayer.Color;
            xSection.LabelInPlanview = false;

            // The result is true when at least one line's AddNodes reports that it added
            // something.
            bool added = false;
            foreach (XLine box in xLines)
            {
                if (box.AddNodes(xSection))
                    added = true;
            }

            xSectionView.PauseGraphicsCache(false);

            return added;
        }

        /// <summary>
        /// Adds a XSection element.
        /// Only accepted are:
        ///     - Lines
        ///     - Station text, if it is included in this cross-section
        /// If the element is accepted, the function also set its "Used" property to true. 
        /// </summary>
        /// <param name="entity"></param>
        public void Add(XEntity entity)
        {
            // Accepting an entity marks it Used, so each entity is taken by the first section that
            // accepts it.
            if (entity.Used)
                return;

            GraphItemType type = entity.Type;
            if (type == GraphItemType.PolySeg)
            {
                entity.Used = true;
                // The cast assumes every PolySeg entity is an XLine.
                xLines.Add((XLine)entity);
            }
            else if (type == GraphItemType.Text && this.Include(entity))
            {
                entity.Used = true;
                this.xText = (entity as XText);
            }
        }
        #endregion

        #region Private functions
        /// <summary>
        /// Converts each line's drawn nodes into section coordinates through the chart, using the
        /// grid lines found near the centre of the line's bounding box. onlyOneVerticalGrid ends up
        /// reflecting the last line whose grid lookup returned a list.
        /// </summary>
        private bool ReorderLines(out bool onlyOneVerticalGrid)
        {
            bool result = false;
            onlyOneVerticalGrid = false;

            if (xSectionGraph.Make3DLines)
            {
                foreach (XLine xLine in xLines)
                {
                    Brimeto.Vce.Geometry.PolySeg.PolySeg polyseg = xLine.Polyseg;
                    // A line without a polyseg stops processing at once and returns false, even if
                    // earlier lines were already converted.
                    if (polyseg == null)
                        return result;

                    Point3D ptCenter = 0.5 * (polyseg.BoundingBox.ptMin + polyseg.BoundingBox.ptMax);
                    List<XGrid> xGridListNear = chart.GetGridLinesForSection(ptCenter);
                    if (xGridListNear != null)
                        onlyOneVerticalGrid = xGridListNear.Count == 1;

                    Brimeto.Vce.Geometry.PolySeg.Node.Node node = polyseg.FirstNode;
                    while (node != null)
                    {
                        // Every converted point in the 3D branch is added as the start of a new
                        // piece.
                        bool newPolySeg = true;
                        Point3D pt = Point3D.Undefined;
                        if (chart.ComputeXSectionPoint(node.Point, ref pt, xGridListNear))
                            xLine.Add(pt, newPolySeg);

                        node = node.Next;
                    }
                }
                // The 3D branch reports success no matter how many points were converted.
                result = true;
            }
            else
            {
                // Flip the lines that run from right to left
                foreach (XLine xLine in xLines)
                {
                    Brimeto.Vce.Geometry.PolySeg.PolySeg polyseg = xLine.Polyseg;
                    if (polyseg == null)
                        continue;

                    if (polyseg.FirstNode == null)
                        continue;
                    if (polyseg.LastNode == null)
                        continue;

                    Point3D pt = polyseg.FirstNode.Point;
                    Point3D ptL = polyseg.LastNode.Point;
                    if (ptL.X < pt.X)
                        xLine.Reverse();
                }

                // Sort in X
                xLines.Sort(CompareX);

                // These two fields join consecutive lines. When a line's last node maps to X = 10,
                // points of the next line with X below 10 - 2e-06 are dropped. A point within
                // 2e-06 of 10 is dropped and ends the joining, so later points start new pieces. A
                // point beyond that is appended with newPolySeg false, continuing the previous
                // piece.
                bool afterLineEnd = false;
                Point3D ptDiscontinued = new Point3D(double.MinValue, double.MinValue);
                foreach (XLine xLine in xLines)
                {
                    Brimeto.Vce.Geometry.PolySeg.PolySeg polyseg = xLine.Polyseg;
                    // Here a missing polyseg ends the whole pass and returns whatever was found so
                    // far.
                    if (polyseg == null)
                        return result;

                    Point3D ptCenter = 0.5 * (polyseg.BoundingBox.ptMin + polyseg.BoundingBox.ptMax);
                    List<XGrid> xGridListNear = chart.GetGridLinesForSection(ptCenter);
                    if (xGridListNear != null)
                        onlyOneVerticalGrid = xGridListNear.Count == 1;

                    for (Brimeto.Vce.Geometry.PolySeg.Node.Node node = polyseg.FirstNode; node != null; node = node.Next)
                    {
                        bool _bNewPolySeg = true;

                        Point3D pt = Point3D.Undefined;
                        if (chart.ComputeXSectionPoint(node.Point, ref pt, xGridListNear))
                        {
                            if (afterLineEnd == true)
                            {
                                // The continue statements also skip the last-node check below, so
                                // a dropped last node does not update ptDiscontinued.
                                if (pt.X < ptDiscontinued.X - 2e-06)
                                    continue;
                                afterLineEnd = false;

                                if (pt.X < ptDiscontinued.X + 2e-06)
                                    continue;
                                _bNewPolySeg = false;
                            }

                            xLine.Add(pt, _bNewPolySeg);
                        }

                        if (node == polyseg.LastNode)
                        {
                            afterLineEnd = true;
                            // If the last node could not be converted, pt is still
                            // Point3D.Undefined when it is stored here.
                            ptDiscontinued = pt;
                        }
                    }
                    // Success needs only one line that holds at least one point.
                    if (xLine.Count > 0)
                        result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Checks preconditions in a fixed order and sets a matching status for each failure. XY
        /// and XZ graphs need a chart with zero status; a missing chart gives
        /// PresentationNotAdequate when there is also no text, and ChartNotFound otherwise. YZ
        /// graphs skip the chart check.
        /// </summary>
        public bool Compute(out bool onlyOneVerticalGrid)
        {
            onlyOneVerticalGrid = false;
            if (xSectionGraph.Type == GraphType.XY || xSectionGraph.Type == GraphType.XZ)
            {
                if (chart != null)
                {
                    status = chart.Status;
                    if (status != 0)
                        return false;
                }
                else
                {
                    if (xText == null)
                        status = XStatusCode.PresentationNotAdequate;
                    else
                        status = XStatusCode.ChartNotFound;
                    return false;
                }
            }

            if (xLines == null)
            {
                this.status = XStatusCode.PresentationNotFound;
                return false;
            }
            if (xText == null)
            {
                this.status = XStatusCode.PresentationNotAdequate;
                return false;
            }

            // The station comes from the text's position against the alignment; a NaN result means
            // the text cannot be placed on the alignment.
            this.station = this.xText.Station(xSectionGraph.Alignment);
            if (double.IsNaN(this.station))
            {
                this.status = XStatusCode.PresentationNotAdequate;
                return false;
            }

            if (xLines == null || xLines.Count == 0)
            {
                this.status = XStatusCode.PresentationNotFound;
                return false;
            }
            // ReorderLines fills the lines that CreateXSection later reads, so this step must
            // succeed before CreateXSection is called.
            if (ReorderLines(out onlyOneVerticalGrid) == false)
            {
                this.status = XStatusCode.PresentationNotFound;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Picks the point used for sorting: the first node for lines and polysegs, and the
        /// alignment point for texts. Any other type returns true with the default-constructed
        /// point, so it is sorted as if it had that point.
        /// </summary>
        internal static bool GetXPoint(XEntity entity, ref Point3D point)
        {
            point = new Point3D();
            switch (entity.Type)
            {
                case GraphItemType.PolySeg:
                case GraphItemType.Line:
                    {
                        XPolySeg segment = entity as XPolySeg;
                        if (segment == null)
                            return false;

                        if (segment.Polyseg == null)
                            return false;

                        if (segment.Polyseg.FirstNode == null)
                            return false;
                        point = (segment.Polyseg.FirstNode.Point);
                        break;
                    }

                case GraphItemType.Text:
                case GraphItemType.MText:
                     {
                        XText text = entity as XText;
                        if (text == null)
                            return false;

                        if (text.Text == null)
                            return false;

                        if (text.Text.Text == null)
                            return false;
                        point = (text.Text.Text.AlignmentPoint);
                        break;
                    }

                default:
                    {
                        return true;
                    }
            }

            return true;
        }

        /// <summary>
        /// Treats X values within 2e-06 as equal. For example, 1.000001 and 1.0000025 compare as 0,
        /// and entities without a point come before those that have one.
        /// </summary>
        public int CompareX(XEntity o1, XEntity o2)
        {
            Point3D ptN1 = new Point3D();
            Point3D ptN2 = new Point3D();
            bool found1 = GetXPoint(o1, ref ptN1);
            bool found2 = GetXPoint(o2, ref ptN2);

            if (found1 == false && found2 == false)
                return 0;
            if (found1 == false)
                return -1;
            if (found2 == false)
                return 1;

            if (ptN1.X < ptN2.X - 2e-6)
                return -1;
            if (ptN1.X > ptN2.X + 2e-06)
                return 1;
            return 0;
        }

        /// <summary>
        /// Same ordering rule as CompareX, but on the Y of each entity's point.
        /// </summary>
        public int CompareY(XEntity o1, XEntity o2)
        {
            Point3D ptM = new Point3D();
            Point3D empty = new Point3D();
            bool found1 = GetXPoint(o1, ref ptM);
            bool found2 = GetXPoint(o2, ref empty);

            if (found1 == false && found2 == false)
                return 0;
            if (found1 == false)
                return -1;
            if (found2 == false)
                return 1;

            if (ptM.Y < empty.Y - 2e-6)
                return -1;
            if (ptM.Y > empty.Y + 2e-06)
                return 1;
            return 0;
        }

        /// <summary>
        /// Only XY and YZ graphs with a chart ask the chart; every other case returns the fixed
        /// distance 0.001.
        /// </summary>
        public double Distance(XEntity entity)
        {
            if (xSectionGraph.Type == GraphType.XY || xSectionGraph.Type == GraphType.YZ)
            {
                if (chart != null)
                    return chart.Distance(entity);
            }
            return 0.001;
        }

        /// <summary>
        /// XY graphs leave the decision to the chart, and without a chart they reject everything.
        /// XZ and YZ graphs accept a polyseg whose bounding-box centre lies within valid limits;
        /// for example, a box from (0,0) to (10,4) is tested at (5,2). They accept a text only
        /// while no text is held.
        /// </summary>
        public bool Include(XEntity entity)
        {
            if (xSectionGraph.Type == GraphType.XY)
            {
                if (chart != null)
                    return chart.Include(entity);
            }
            if (xSectionGraph.Type == GraphType.XZ || xSectionGraph.Type == GraphType.YZ)
            {
                if (entity.Type == GraphItemType.PolySeg)
                {
                    if (limitsValid)
                    {
                        XPolySeg xline = entity as XPolySeg;
                        if (xline == null)
                            return false;

                        if (xline.Polyseg != null)
                        {
                            Limits3D _limits = xline.Polyseg.BoundingBox;
                            Point3D _pt = Point3D.Undefined;

                            _pt = _limits.ptMax + _limits.ptMin;
                            _pt = 0.5 * _pt;

                            if (limits.IsPointInside(ref _pt, false))
                                return true;
                        }
                    }
                }
                else if (entity.Type == GraphItemType.Text)
                {
                    if (xText == null)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only used for XZ graphs. It projects the centre of the station text's box onto the line
        /// and rejects the line when it is on the wrong side: with BelowAbove, the line must not
        /// lie above the text, and without it, not below. The projected point must then fall within
        /// limits.
        /// </summary>
        internal bool FindStation(XSectionGraph graph, XLine line)
        {
            if (this.xSectionGraph == null || graph == null || line == null)
                return false;

            if (this.xSectionGraph.Type == GraphType.XZ)
            {
                if (this.xText == null || this.xText.Text == null)
                    return false;

                Brimeto.Vce.Geometry.PolySeg.PolySeg polySeg = line.Polyseg;
                if (polySeg == null)
                    return false;

                Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment;
                double parameter;
                Point3D ptOnPolySeg;
                double offset;
                Vector3D direction;
                double secondOffset;
                Side side;
                if (polySeg.FindPointFromPoint(this.xText.Text.CenterBox, out segment, out parameter, out ptOnPolySeg, out offset, out direction, out secondOffset, out side))
                {
                    double distance = ptOnPolySeg.Y - this.xText.Text.CenterBox.Y;
                    if ((graph.BelowAbove && distance > 0.0) || (!graph.BelowAbove && distance < 0.0))
                        return false;

                    if (this.limits.IsPointInside(ref ptOnPolySeg, false))
                        return true;
                }
            }
            return false;
        }
        
        #endregion
    }
}
