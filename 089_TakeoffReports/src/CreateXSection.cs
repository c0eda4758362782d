/*
 * Turns a collection of drawing entities (texts, grid lines, legends and lines) into stored cross
 * sections, tallying one status code per section attempt. Callers fill the collection through Add,
 * configure Graph (its Alignment must be a ProfileView), run Compute, then read XSection, Created,
 * Status or Error. Compute runs the private steps in a fixed order: split and extend grid lines,
 * group grids into XChart objects, attach legends, build one OneXSection per created chart (or per
 * free text in Text mode), attach lines, then compute and create each section. The entity list,
 * chart list, section list and status counts are shared instance state across these steps, and
 * Reset clears them for the next run. The progress bar is advanced along the way, and cancellation
 * is checked between stages.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Takeoff.Reports
{
    public class CreateXSection
    {
        /// <summary>
        /// Shared graph settings; every XChart and OneXSection built here receives this same
        /// instance.
        /// </summary>
        private XSectionGraph xsectiongraph;

        /// <summary>
        /// Input entities; BuildGridLines replaces multi-segment grids in this list with one grid
        /// per segment, so its contents change during Compute.
        /// </summary>
        private List<XEntity> Xobject;

        /// <summary>
        /// Sections produced by Compute, in creation order; XSection and the status tally are built
        /// from this list.
        /// </summary>
        private List<OneXSection> oneXSection;

        /// <summary>
        /// Charts built from matching horizontal and vertical grid lines; FindChart and legend
        /// matching take the first including chart in this order.
        /// </summary>
        private List<XChart> chartlist;

        /// <summary>
        /// Count of sections per status code; a code is present only after at least one section
        /// reported it.
        /// </summary>
        private Dictionary<XStatusCode, int> statusCodes;

        public CreateXSection()
        {
            this.xsectiongraph = new XSectionGraph();
            this.Xobject = new List<XEntity>();
            this.oneXSection = new List<OneXSection>();
            this.chartlist = new List<XChart>();
            this.statusCodes = new Dictionary<XStatusCode, int>();
        }

        public XSectionGraph Graph
        {
            get
            {
                return this.xsectiongraph;
            }
            set
            {
                this.xsectiongraph = value;
            }
        }

        public int Created
        {
            get
            {
                return this.Status(XStatusCode.Created);
            }
        }

        /// <summary>
        /// Returns null rather than an empty list when no section was built, and otherwise one
        /// entry per section in list order, whatever status that section ended with.
        /// </summary>
        public List<Brimeto.Vce.Alignment.StoredCrossSection> XSection
        {
            get
            {
                if (this.oneXSection.Count <= 0)
                {
                    return null;
                }
                List<Brimeto.Vce.Alignment.StoredCrossSection> storedCrossSections = new List<Brimeto.Vce.Alignment.StoredCrossSection>();
                foreach (OneXSection oneXSection in this.oneXSection)
                {
                    storedCrossSections.Add(oneXSection.XSection);
                }
                return storedCrossSections;
            }
        }

        /// <summary>
        /// True when any code other than Created was recorded: either the single key is not
        /// Created, or there are several distinct keys, one of which must then be something else.
        /// For example {Created:3} gives false, {Created:2, Complete:1} gives true, and an empty
        /// tally gives false.
        /// </summary>
        public bool Error
        {
            get
            {
                if (this.statusCodes.Count == 1 && !this.statusCodes.ContainsKey(XStatusCode.Created))
                {
                    return true;
                }
                if (this.statusCodes.Count > 1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Codes never recorded count as 0 instead of throwing on the dictionary lookup.
        /// </summary>
        public int Status(XStatusCode code)
        {
            int num = 0;
            if (!this.statusCodes.ContainsKey(code))
            {
                return num;
            }
            return this.statusCodes[code];
        }

        public void Add(XEntity item)
        {
            this.Xobject.Add(item);
        }

        /// <summary>
        /// Clears all collections and resets some graph settings, including Type back to
        /// ChartType.Max and Alignment to null; Alignment must be set again before Compute, since
        /// UpdateXSectionsXRecords casts it to ProfileView and calls GetSite on it.
        /// </summary>
        public void Reset()
        {
            this.xsectiongraph.Type = ChartType.Max;
            this.oneXSection.Clear();
            this.statusCodes.Clear();
            this.xsectiongraph.LabelDistance = 0;
            this.xsectiongraph.BelowAbove = false;
            this.Xobject.Clear();
            this.xsectiongraph.Alignment = null;
            this.chartlist.Clear();
            this.xsectiongraph.Layer = 0;
        }

        /// <summary>
        /// The first report of a code starts its count at 1; later reports add one each.
        /// </summary>
        private void AddStatus(XStatusCode code)
        {
            if (!this.statusCodes.ContainsKey(code))
            {
                this.statusCodes.Add(code, 1);
                return;
            }
            Dictionary<XStatusCode, int> xStatusCodes = this.statusCodes;
            XStatusCode aStatu = code;
            xStatusCodes[aStatu] = xStatusCodes[aStatu] + 1;
        }

        /// <summary>
        /// For each section that still lacks station text, picks the nearest unused XText strictly
        /// closer than 30 and marks it Used, so a text is given to at most one section. Sections
        /// are visited in list order, so earlier sections win ties for a shared text. Example:
        /// unused texts at distances 12 and 25 give the one at 12; if all are 30 or farther, the
        /// section keeps no text.
        /// </summary>
        private void FixXSectionStationString()
        {
            foreach (OneXSection oneXSection in this.oneXSection)
            {
                if (oneXSection.StationText != null)
                {
                    continue;
                }
                XEntity xEntity = null;
                double single = 30;
                foreach (XEntity xObject in this.Xobject)
                {
                    if (xObject.Type != XEntityType.XText || xObject.Used)
                    {
                        continue;
                    }
                    double station = oneXSection.Distance(xObject);
                    if (station >= single)
                    {
                        continue;
                    }
                    xEntity = xObject;
                    single = station;
                }
                // Fails both when nothing was found within range and when the entity is not
                // actually an XText instance.
                if (!(xEntity is XText))
                {
                    continue;
                }
                xEntity.Used = true;
                oneXSection.StationText = (XText)xEntity;
            }
        }

        /// <summary>
        /// Text-mode build: computes every chart, then makes one section per unused XText and
        /// attaches it to the first Created chart that includes that text. A section with no chart
        /// still goes into the list, but with its station text cleared. Limits are updated only on
        /// Created charts, after all sections are attached.
        /// </summary>
        private void BuildChartsAndXSections()
        {
            OneXSection oneXSection = null;
            foreach (XChart chart in this.chartlist)
            {
                chart.Compute();
            }
            foreach (XEntity xEntity in this.Xobject)
            {
                if (xEntity.Type != XEntityType.XText || xEntity.Used)
                {
                    continue;
                }
                oneXSection = new OneXSection(this.xsectiongraph);
                oneXSection.Add(xEntity);
                foreach (XChart xChart in this.chartlist)
                {
                    if (xChart.Status != XStatusCode.Created || !xChart.Include(xEntity))
                    {
                        continue;
                    }
                    oneXSection.Chart = xChart;
                    xChart.AddXSection(oneXSection);
                    break;
                }
                if (oneXSection.Chart == null)
                {
                    oneXSection.StationText = null;
                }
                this.oneXSection.Add(oneXSection);
            }
            foreach (XChart xChart1 in this.chartlist)
            {
                if (xChart1.Status != XStatusCode.Created)
                {
                    continue;
                }
                xChart1.UpdateXSectionLimits();
            }
        }

        /// <summary>
        /// The extension length is a fifth of the width of the last XText (scanning backward) that
        /// has text, e.g. width 10 gives 2; with no such text it stays 0.
        /// </summary>
        private void BuildGridLines()
        {
            XText xText = null;
            XGrid xEntity;
            double extension = 0;
            for (int i = this.Xobject.Count - 1; i >= 0; i--)
            {
                XEntity xObject = this.Xobject[i];
                if (xObject.Type != XEntityType.XText)
                {
                    continue;
                }
                xText = xObject as XText;
                if (xText != null && xText.Text != null)
                {
                    extension = xText.Text.Width / 5;
                    break;
                }
            }
            List<XGrid> xGrids = new List<XGrid>();
            // Scans backward so RemoveAt(i) only shifts entries already visited.
            for (int i = this.Xobject.Count - 1; i >= 0; i--)
            {
                XEntity item = this.Xobject[i];
                if (item.Type != XEntityType.XGrid || !(item is XGrid))
                {
                    continue;
                }
                xEntity = (XGrid)item;
                Brimeto.Vce.Geometry.PolySeg.PolySeg polyseg = xEntity.Polyseg;
                // Grids with fewer than 4 nodes are left untouched.
                if (polyseg == null || polyseg.NumberOfNodes < 4)
                {
                    continue;
                }
                // Works on a clone, so the original polyline is only replaced in the 4-node case.
                Brimeto.Vce.Geometry.PolySeg.PolySeg polySeg = polyseg.Clone() as Brimeto.Vce.Geometry.PolySeg.PolySeg;
                if (polyseg.NumberOfNodes == 4)
                {
                    // Exactly four nodes: the clone becomes the grid's polyline and is extended by
                    // the same length at both ends; since it is the same object, the ExtendEnd
                    // after the assignment still applies to the stored polyline.
                    polySeg.ExtendStart(false, false, extension, true);
                    xEntity.Polyseg = polySeg;
                    polySeg.ExtendEnd(false, false, extension, true);
                }
                else
                {
                    // Longer polylines have redundant nodes merged with tolerance 0.1, then each
                    // Break node yields a one-segment grid that keeps the original entity, and the
                    // original grid is removed.
                    polySeg.CompressRedundantNodes(.1);
                    Brimeto.Vce.Geometry.PolySeg.Node.Node firstNode = polySeg.FirstNode;
                    while (firstNode != null)
                    {
                        if (firstNode.Type == Brimeto.Vce.Geometry.PolySeg.Node.Node.NodeType.Break)
                        {
                            polySeg.CreateSegment(firstNode, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment);
                            Brimeto.Vce.Geometry.PolySeg.PolySeg polySeg1 = new Brimeto.Vce.Geometry.PolySeg.PolySeg(segment);
                            xGrids.Add(new XGrid(item.Entity, polySeg1));
                        }
                        firstNode = firstNode.Next;
                    }
                    this.Xobject.RemoveAt(i);
                }
            }

            // New grids are appended only after the scan, so they are not split again in this
            // pass.
            if (xGrids.Count <= 0)
            {
                return;
            }
            foreach (XGrid xGrid in xGrids)
            {
                this.Xobject.Add(xGrid);
            }
        }

        /// <summary>
        /// First chart in list order whose Include accepts the grid, or null when none does.
        /// </summary>
        private XChart FindChart(XGrid x)
        {
            foreach (XChart chart in this.chartlist)
            {
                if (!chart.Include(x))
                {
                    continue;
                }
                return chart;
            }
            return null;
        }

        /// <summary>
        /// Returns false only when cancelled while matching. Vertical grids drive the pass;
        /// horizontal grids are assigned to charts and remembered in nums by hash code.
        /// </summary>
        private bool FitMatchingGridLinesAndGraphs()
        {
            XChart xChart = null;
            List<XGrid> xGrids = new List<XGrid>();
            List<XGrid> xGrids1 = new List<XGrid>();
            Dictionary<int, XChart> nums = new Dictionary<int, XChart>();
            foreach (XEntity xObject in this.Xobject)
            {
                if (xObject.Type != XEntityType.XGrid || !(xObject is XGrid))
                {
                    continue;
                }
                XGrid xEntity = (XGrid)xObject;
                if (xEntity.GType == GridType.Horizontal)
                {
                    xGrids1.Add(xEntity);
                }
                else if (xEntity.GType == GridType.Vertical)
                {
                    xGrids.Add(xEntity);
                }
            }
            // Progress rises by 10 split evenly across vertical grids, e.g. four grids step 2.5
            // each, shown as 2, 5, 7, 10 after truncation.
            double single = 0;
            double single1 = 10;
            if (xGrids.Count > 0)
            {
                single1 = single1 / xGrids.Count;
            }
            foreach (XGrid xGrid in xGrids)
            {
                if (Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Cancelled)
                {
                    return false;
                }
                single = single + single1;
                xChart = this.FindChart(xGrid);
                Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress((int)single);
                if (xChart != null)
                {
                    xChart.Add(xGrid);
                }
                foreach (XGrid xGrid1 in xGrids1)
                {
                    // flag means this horizontal grid was already assigned to a chart earlier.
                    bool flag = nums.ContainsKey(xGrid1.GetHashCode());
                    if (xChart != null && flag)
                    {
                        continue;
                    }
                    XChart xChart1 = null;
                    // An unassigned horizontal grid that some chart already includes joins that
                    // chart first.
                    if (!flag)
                    {
                        xChart1 = this.FindChart(xGrid1);
                        if (xChart1 != null)
                        {
                            xChart1.AddGrid(xGrid1);
                            this.MapXGridType(nums, xGrid1.GetHashCode(), xChart1);
                        }
                    }
                    // When the vertical grid has a chart, a horizontal grid without its own chart
                    // joins the vertical's chart if that chart includes it or the two grids
                    // intersect.
                    if (xChart != null)
                    {
                        if (xChart1 != null || (!xChart.Include(xGrid1) && !xGrid.Intersect(xGrid1)))
                        {
                            continue;
                        }
                        xChart.AddGrid(xGrid1);
                        this.MapXGridType(nums, xGrid1.GetHashCode(), xChart);
                    }
                    else if (!flag && xChart1 == null)
                    {
                        if (!xGrid.Intersect(xGrid1))
                        {
                            continue;
                        }
                        xChart = new XChart(this.xsectiongraph);
                        xChart.Add(xGrid);
                        this.chartlist.Add(xChart);
                        xChart.Add(xGrid1);
                        this.MapXGridType(nums, xGrid1.GetHashCode(), xChart);
                    }
                    else
                    {
                        // The vertical has no chart but the horizontal does (found now or mapped
                        // earlier); the vertical joins that chart if it is included or intersects,
                        // and becomes that chart's vertical for the rest of the loop.
                        if (xChart1 == null)
                        {
                            xChart1 = nums[xGrid1.GetHashCode()];
                        }
                        if (!xChart1.Include(xGrid) && !xGrid1.Intersect(xGrid))
                        {
                            continue;
                        }
                        xChart1.AddGrid(xGrid);
                        xChart = xChart1;
                    }
                }
            }
            // Up to three retry passes add grids not marked Used to any chart that now includes
            // them, stopping early after a pass that finds no chart for any of them.
            for (int i = 0; i < 3; i++)
            {
                bool anyAdded = false;
                foreach (XGrid xGrid in xGrids)
                {
                    if (xGrid.Used)
                    {
                        continue;
                    }
                    XChart xChart1 = this.FindChart(xGrid);
                    if (xChart1 == null)
                    {
                        continue;
                    }
                    anyAdded = true;
                    xChart1.Add(xGrid);
                }
                if (!anyAdded)
                {
                    break;
                }
            }
            // Same retry scheme for horizontal grids.
            for (int j = 0; j < 3; j++)
            {
                bool anyAdded = false;
                foreach (XGrid xGrid1 in xGrids1)
                {
                    if (xGrid1.Used)
                    {
                        continue;
                    }
                    XChart xChart2 = this.FindChart(xGrid1);
                    if (xChart2 == null)
                    {
                        continue;
                    }
                    anyAdded = true;
                    xChart2.Add(xGrid1);
                }
                if (!anyAdded)
                {
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// The first chart recorded for a hash code is kept; later mappings are ignored.
        /// </summary>
        private void MapXGridType(Dictionary<int, XChart> map, int hashCode, XChart chart)
        {
            if (map.ContainsKey(hashCode))
            {
                return;
            }
            map.Add(hashCode, chart);
        }

        /// <summary>
        /// Computes and creates every section and records one status per section. Progress starts
        /// at 10 and rises by 30 split across the sections, e.g. 6 sections step 5 each; deferred
        /// retries keep adding steps. If the alignment's site or hosting project is unsuitable, it
        /// returns before any section is processed, leaving the tally empty.
        /// </summary>
        private void UpdateXSectionsXRecords()
        {
            double count;
            bool flag;
            double single = 10;
            count = 30;
            Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress((int)single);
            if (this.oneXSection.Count > 0)
            {
                count = count / this.oneXSection.Count;
            }
            Brimeto.Vce.Interfaces.SnapIn.IProjectSite site = (Brimeto.Vce.Interfaces.SnapIn.IProjectSite)((Brimeto.Vce.Alignment.ProfileView)this.xsectiongraph.Alignment).GetSite();
            if (site == null)
            {
                return;
            }
            if (!(site.HostingProject is Brimeto.Vce.Interfaces.Core.IProjectInternals))
            {
                return;
            }
            List<OneXSection> oneXSections = new List<OneXSection>();
            foreach (OneXSection oneXSection in this.oneXSection)
            {
                single = single + count;
                Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress((int)single);
                // A successful compute records Created when CreateXSection succeeds, otherwise
                // CreatingLines or Complete depending on Make3DLines.
                if (oneXSection.Compute(out flag))
                {
                    if (oneXSection.CreateXSection())
                    {
                        this.AddStatus(XStatusCode.Created);
                    }
                    else if (this.xsectiongraph.Make3DLines)
                    {
                        this.AddStatus(XStatusCode.CreatingLines);
                    }
                    else
                    {
                        this.AddStatus(XStatusCode.Complete);
                    }
                }
                else if (flag)
                {
                    oneXSections.Add(oneXSection);
                }
                else
                {
                    this.AddStatus(oneXSection.Status);
                }
            }
            // Deferred sections get one retry; a second failure records the section's status
            // whatever flag returns.
            foreach (OneXSection oneXSection1 in oneXSections)
            {
                single = single + count;
                Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress((int)single);
                if (oneXSection1.Compute(out flag))
                {
                    if (oneXSection1.CreateXSection())
                    {
                        this.AddStatus(XStatusCode.Created);
                    }
                    else if (this.xsectiongraph.Make3DLines)
                    {
                        this.AddStatus(XStatusCode.CreatingLines);
                    }
                    else
                    {
                        this.AddStatus(XStatusCode.Complete);
                    }
                }
                else
                {
                    this.AddStatus(oneXSection1.Status);
                }
            }
        }

        /// <summary>
        /// Callers run this once per batch after Add; the steps must stay in this order because
        /// each reads what the previous one built. Cancellation between stages returns early,
        /// leaving later stages undone.
        /// </summary>
        public void Compute()
        {
            Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title = AssemblyContext.GetResourceString("text_XSCreation", true);
            this.BuildGridLines();
            Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Description = AssemblyContext.GetResourceString("M_ConstructionReports_XSCreation_Description_MatchingX-Section", true);
            if (Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Cancelled)
            {
                return;
            }
            if (!this.FitMatchingGridLinesAndGraphs())
            {
                return;
            }
            foreach (XChart xChart in this.chartlist)
            {
                // Grids are sorted per chart after all matching, so charts later used for legends
                // and sections see ordered grids.
                xChart.SortGrid();
            }
            if (Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Cancelled)
            {
                return;
            }
            // Each legend goes to the first chart that includes it, or to none.
            foreach (XEntity xObject in this.Xobject)
            {
                if (Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Cancelled)
                {
                    return;
                }
                if (xObject.Type != XEntityType.XLegend)
                {
                    continue;
                }
                foreach (XChart xChart1 in this.chartlist)
                {
                    if (!xChart1.Include(xObject))
                    {
                        continue;
                    }
                    xChart1.Add(xObject);
                    break;
                }
            }
            // Chart mode: only charts whose Compute succeeds and whose status ends as Created get
            // a section; Min charts also update their limits graph. Station texts are matched
            // afterwards by distance.
            if (this.xsectiongraph.Type != ChartType.Text)
            {
                foreach (XChart xChart2 in this.chartlist)
                {
                    if (!xChart2.Compute())
                    {
                        continue;
                    }
                    if (xChart2.Status == XStatusCode.Created)
                    {
                        OneXSection oneXSection = new OneXSection(this.xsectiongraph)
                        {
                            Chart = xChart2
                        };
                        if (this.xsectiongraph.Type == ChartType.Min)
                        {
                            oneXSection.UpdateLimitsGraph();
                        }
                        this.oneXSection.Add(oneXSection);
                    }
                }
                this.FixXSectionStationString();
            }
            else
            {
                this.BuildChartsAndXSections();
            }
            // Each line goes to the first section that includes it; failing that, to the first
            // section whose FindStation accepts it; otherwise it is attached nowhere.
            foreach (XEntity xObject1 in this.Xobject)
            {
                if (Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Cancelled)
                {
                    return;
                }
                if (xObject1.Type != XEntityType.XLine)
                {
                    continue;
                }
                bool flag = false;
                foreach (OneXSection oneXSection1 in this.oneXSection)
                {
                    if (!oneXSection1.Include(xObject1))
                    {
                        continue;
                    }
                    flag = true;
                    oneXSection1.Add(xObject1);
                    break;
                }
                if (flag)
                {
                    continue;
                }
                foreach (OneXSection oneXSection2 in this.oneXSection)
                {
                    if (!oneXSection2.FindStation(this.xsectiongraph, xObject1 as XLine))
                    {
                        continue;
                    }
                    flag = true;
                    oneXSection2.Add(xObject1);
                    break;
                }
            }
            // Sections must have all their lines before they are computed and created here.
            this.UpdateXSectionsXRecords();
            Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title = string.Empty;
        }
    }
}
