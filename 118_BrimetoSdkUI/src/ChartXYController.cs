/*
 * Builds a line chart from nested grid and border adapters: a title slot, plus a block holding a
 * Y-axis label strip, the plot area, an X-axis label strip and an X-axis caption slot. The
 * constructor lays out this skeleton with placeholder text and subscribes to the plot border's
 * size changes. Each size change runs UpdateChart, which rebuilds both label strips, scales every
 * series into the plot's pixel space and draws each one as a path string from GetPolyLinePoints. A
 * hidden tooltip on the plot canvas lists each series' value under the pointer, and every
 * IUIElementAdapter member forwards to the outer grid.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using Brimeto.Sdk.UI;

namespace Brimeto.Sdk.UI
{
    public class ChartXYController : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
    {
        /// <summary>
        /// Number of evenly spaced value labels on each axis; every size change builds one
        /// fraction-sized cell per label.
        /// </summary>
        private readonly int yAxisDivisions;
        private readonly int xAxisDivisions;
        private IUIElementAdapter adapter;

        /// <summary>
        /// Sizing lists passed to CreateGrid; for each grid, the list passed second is the one
        /// whose length fits the first child index.
        /// </summary>
        private (int Quantity, CuiGridDistanceUnit Unit)[] mainGridRows = new[]
        {
            (1, CuiGridDistanceUnit.Fraction)
        };

        private (int Quantity, CuiGridDistanceUnit Unit)[] mainGridColumns = new[]
        {
            (1, CuiGridDistanceUnit.Auto),
            (1, CuiGridDistanceUnit.Fraction)
        };

        private (int Quantity, CuiGridDistanceUnit Unit)[] chartTitleGridRows = new[]
        {
            (1, CuiGridDistanceUnit.Fraction),
            (1, CuiGridDistanceUnit.Auto),
            (1, CuiGridDistanceUnit.Auto)
        };

        private (int Quantity, CuiGridDistanceUnit Unit)[] chartGridRows = new[]
        {
            (1, CuiGridDistanceUnit.Auto),
            (1, CuiGridDistanceUnit.Fraction)
        };

        public IGridLayoutAdapter MainGrid { get; private set; }

        public IBorderAdapter ChartTitleBorder { get; private set; }

        public IBorderAdapter YAxisBorder { get; private set; }

        public IBorderAdapter ChartBorder { get; private set; }

        public IBorderAdapter XAxisBorder { get; private set; }

        public IBorderAdapter XAxisLabelBorder { get; private set; }

        public ChartXYController(ICommandControlsService service, Func<ICommandControlsService, IUIElementAdapter> titleContentFunc, Func<ICommandControlsService, IUIElementAdapter> xAxisLabelFunc, int yAxisDivisions, int xAxisDivisions, (string, (double, double)[], double, double, double, double)[] chartData)
        {
            // Turns an empty series list into null, so UpdateChart's single null check covers both
            // cases, and Min/Max never run on an empty sequence, which would throw.
            if (!(chartData?.Any() ?? false))
            {
                chartData = null;
            }

            this.yAxisDivisions = yAxisDivisions;
            this.xAxisDivisions = xAxisDivisions;
            // The main grid's children use first indices 0 and 1, but mainGridRows has one entry,
            // so that index pairs with the two-entry mainGridColumns. Likewise the nested grid's
            // first indices reach 2, matching the three-entry chartTitleGridRows. The borders are
            // stored from inside the factory lambdas, and the Y axis, plot and X axis start with
            // placeholder text.
            adapter = MainGrid = service.CreateGrid(mainGridRows, mainGridColumns, new (int, int, Func<ICommandControlsService, IUIElementAdapter>)[]
            {
                (0, 0, s => ChartTitleBorder = s.CreateBorder(titleContentFunc, CuiBorderConfig.None)),
                (1, 0, s => s.CreateGrid(chartGridRows, chartTitleGridRows, new (int, int, Func<ICommandControlsService, IUIElementAdapter>)[]
                {
                    (0, 0, s1 => YAxisBorder = s1.CreateBorder(s2 => s2.CreateTextBlock("Please Wait..."), CuiBorderConfig.None)),
                    (0, 1, s1 => ChartBorder = s1.CreateBorder(s2 => s2.CreateTextBlock("Please Wait..."), CuiBorderConfig.Standard)),
                    (1, 1, s1 => XAxisBorder = s1.CreateBorder(s2 => s2.CreateTextBlock("Please Wait..."), CuiBorderConfig.None)),
                    (2, 1, s1 => XAxisLabelBorder = s1.CreateBorder(xAxisLabelFunc, CuiBorderConfig.None))
                }))
            });
            // Needs ChartBorder to have been assigned during the CreateGrid call above. Every
            // resize passes the new size together with the same chartData captured here.
            ChartBorder.OnSizeChangedAction += s => UpdateChart(s, chartData);
        }

        /// <summary>
        /// Recomputes the shared data range across all series, rebuilds both axis strips and then
        /// replaces the plot content with a canvas. The mouse handlers close over this call's size,
        /// range and scale factors, so each resize discards the previous canvas along with its
        /// handlers.
        /// </summary>
        private void UpdateChart((double Width, double Height) size, (string Name, (double X, double Y)[] Points, double MinX, double MaxX, double MinY, double MaxY)[] chartData)
        {
            // With no data the axes fall back to the range 0 to 1.
            var minY = chartData?.Min(d => d.MinY) ?? 0;
            var maxY = chartData?.Max(d => d.MaxY) ?? 1;
            YAxisBorder.UpdateContent(s =>
            {
                // Label i shows min + range*i/divisions, placed in cell divisions-1-i so the
                // smallest value is at the far end. For example, minY 0, maxY 10 and 5 divisions
                // give 0, 2, 4, 6, 8, with 0 in cell 4; maxY itself is never labelled.
                var yAxisLabelFuncs = Enumerable.Range(0, yAxisDivisions).Select(i => (yAxisDivisions - 1 - i, 0, new Func<ICommandControlsService, IUIElementAdapter>(s1 => s1.CreateBorder(s2 => s2.CreateTextBlock(string.Format("{0:F2}", minY + (maxY - minY) * i / yAxisDivisions), tb => tb.HorizontalAlignment = CuiHorizontalAlignment.Right), CuiBorderConfig.ChartYAxisLabel)))).ToArray();
                return s.CreateGrid(new[] { (1, CuiGridDistanceUnit.Auto) }, Enumerable.Range(0, yAxisDivisions).Select(_ => (1, CuiGridDistanceUnit.Fraction)).ToArray(), yAxisLabelFuncs);
            });
            var minX = chartData?.Min(d => d.MinX) ?? 0;
            var maxX = chartData?.Max(d => d.MaxX) ?? 1;
            XAxisBorder.UpdateContent(s =>
            {
                // X labels run in the same order as i, so the first cell shows minX; with 4
                // divisions over 0 to 8 the labels are 0, 2, 4, 6.
                var xAxisLabelFuncs = Enumerable.Range(0, xAxisDivisions).Select(i => (0, i, new Func<ICommandControlsService, IUIElementAdapter>(s1 => s1.CreateBorder(s2 => s2.CreateTextBlock(string.Format("{0:F2}", minX + (maxX - minX) * i / xAxisDivisions), tb => tb.HorizontalAlignment = CuiHorizontalAlignment.Left), CuiBorderConfig.ChartXAxisLabel)))).ToArray();
                return s.CreateGrid(Enumerable.Range(0, xAxisDivisions).Select(_ => (1, CuiGridDistanceUnit.Fraction)).ToArray(), new[] { (1, CuiGridDistanceUnit.Auto) }, xAxisLabelFuncs);
            });
            // Pixels per data unit, computed before the null return but used only when data
            // exists.
            var xScaleFactor = size.Width / (maxX - minX);
            var yScaleFactor = size.Height / (maxY - minY);
            // Without data only the axes are refreshed, and the plot keeps its placeholder text.
            if (chartData == null) return;
            // Shifts each point by the minimum and scales it. With a 200x100 plot, X from 0 to 10
            // and Y from 0 to 50, the point (5, 40) becomes (100, 80).
            var chartPoints = chartData.Select(d => (d.Name, d.Points.Select(q => ((q.X - minX) * xScaleFactor, (q.Y - minY) * yScaleFactor)).ToArray())).ToArray();
            // Canvas Y grows downward, so subtracting from the height puts larger values higher;
            // (100, 80) becomes (100, 20).
            chartPoints = chartPoints.Select(q => (q.Name, q.Item2.Select(p => (p.Item1, size.Height - p.Item2)).ToArray())).ToArray();
            // Flipped before each path uses it, so in creation order the series alternate Dashed,
            // Solid, Dashed and so on. It resets to Solid on every resize.
            var cuiShapeStyle = CuiShapeStyle.Solid;
            // Kept current by the tooltip's own size callback and read when placing the tooltip.
            double tooltipWidth = 0;
            ChartBorder.UpdateContent(s =>
            {
                IBorderAdapter tooltipBorder = null;
                // One path per series, followed by the tooltip border as the last child, hidden
                // until the pointer enters.
                var canvas = s.CreateCanvas(chartPoints.Select(x => (Func<ICommandControlsService, IUIElementAdapter>)(y => y.CreatePath(GetPolyLinePoints(x.Item2), cuiShapeStyle = cuiShapeStyle == CuiShapeStyle.Solid ? CuiShapeStyle.Dashed : CuiShapeStyle.Solid))).Append(s1 => tooltipBorder = s1.CreateBorder(s2 => s2.CreateTextBlock("TESTING"), CuiBorderConfig.Standard, b =>
                {
                    b.Visibility = CuiVisibility.Hidden;
                    b.OnSizeChangedAction += q => tooltipWidth = q.Item1;
                })).ToArray());
                // The handlers use tooltipBorder, which the factory above assigns while the canvas
                // is created.
                canvas.OnMouseEnterAction += () => tooltipBorder.Visibility = CuiVisibility.Visible;
                canvas.OnMouseLeaveAction += () => tooltipBorder.Visibility = CuiVisibility.Hidden;
                canvas.OnMouseMoveAction += p =>
                {
                    if (tooltipBorder.Visibility == CuiVisibility.Visible)
                    {
                        var chartPoint = (p.X / xScaleFactor + minX, (size.Height - p.Y) / yScaleFactor + minY);
                        // For each series, takes the first point at or to the right of the
                        // pointer. Pointer X 3.2 against points at X 2, 4, 6 picks X 4. Past the
                        // last point, FirstOrDefault gives a default tuple, so Y shows 0.
                        var yValues = chartData.Select(d => (d.Name, d.Points.Where(q => q.X >= chartPoint.Item1).OrderBy(q => q.X).FirstOrDefault().Y)).ToArray();
                        tooltipBorder.UpdateContent(s3 => s3.CreateStackLayout(CuiOrientation.Vertical, yValues.Select(y => (Func<ICommandControlsService, IUIElementAdapter>)(q =>
                            q.CreateTextBlock($"{y.Name} = {y.Y}"))).ToArray()));
                        // Flips the tooltip to the left of the pointer if it would run past the
                        // right edge. With width 200 and tooltipWidth 50, pointer X 170 fails 170
                        // < 150, so the tooltip goes to 120.
                        canvas.SetPosition(tooltipBorder, p.X < size.Width - tooltipWidth ? p.X : p.X - tooltipWidth, p.Y);
                    }
                };
                return canvas;
            });
        }

        /// <summary>
        /// Builds path data such as "M 0 10 L 5 2.5" from [(0, 10), (5, 2.5)]. It uses invariant
        /// culture so decimals always use a dot, and an empty array yields an empty string.
        /// </summary>
        private string GetPolyLinePoints((double, double)[] points)
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (points.Length == 1)
            {
                stringBuilder.Append("M " + points[0].Item1.ToString(CultureInfo.InvariantCulture) + " " + points[0].Item2.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                for (int i = 0; i < points.Length; i++)
                {
                    // The first point starts the figure with M, and each later point appends an L
                    // segment.
                    stringBuilder.Append((!(stringBuilder.Length == 0)) ? (" L " + points[i].Item1.ToString(CultureInfo.InvariantCulture) + " " + points[i].Item2.ToString(CultureInfo.InvariantCulture)) : ("M " + points[i].Item1.ToString(CultureInfo.InvariantCulture) + " " + points[i].Item2.ToString(CultureInfo.InvariantCulture)));
                }
            }

            return stringBuilder.ToString().Trim();
        }

        #region UIElementAdapter Membership

        /// <summary>
        /// Every member forwards to adapter, the outer grid, so margins, visibility and handlers
        /// set on the controller apply to the whole chart. OnSizeChangedAction here is the outer
        /// grid's, not ChartBorder's.
        /// </summary>
        public CuiMarginConfig MarginConfig { get => adapter.MarginConfig; set => adapter.MarginConfig = value; }
        public Action LoadedAction { get => adapter.LoadedAction; set => adapter.LoadedAction = value; }
        public Action UnloadedAction { get => adapter.UnloadedAction; set => adapter.UnloadedAction = value; }
        public Action<CuiModifierKeys> OnMouseDownAction { get => adapter.OnMouseDownAction; set => adapter.OnMouseDownAction = value; }
        public Action OnMouseEnterAction { get => adapter.OnMouseEnterAction; set => adapter.OnMouseEnterAction = value; }
        public Action OnMouseLeaveAction { get => adapter.OnMouseLeaveAction; set => adapter.OnMouseLeaveAction = value; }
        public Action<CuiModifierKeys> OnMouseClickAction { get => adapter.OnMouseClickAction; set => adapter.OnMouseClickAction = value; }
        public Action<CuiModifierKeys> OnMouseDoubleClickAction { get => adapter.OnMouseDoubleClickAction; set => adapter.OnMouseDoubleClickAction = value; }
        public Action<Point> OnMouseMoveAction { get => adapter.OnMouseMoveAction; set => adapter.OnMouseMoveAction = value; }
        public double MinWidth { get => adapter.MinWidth; set => adapter.MinWidth = value; }
        public double MinHeight { get => adapter.MinHeight; set => adapter.MinHeight = value; }
        public Func<(string dataFormat, object item, CuiDragDropEffects effect)> GetDragDataFunc { get => adapter.GetDragDataFunc; set => adapter.GetDragDataFunc = value; }
        public string Name { get => adapter.Name; set => adapter.Name = value; }
        public object Tag { get => adapter.Tag; set => adapter.Tag = value; }
        public CuiVisibility Visibility { get => adapter.Visibility; set => adapter.Visibility = value; }
        public CuiHeight Height { get => adapter.Height; set => adapter.Height = value; }
        public CuiWidth Width { get => adapter.Width; set => adapter.Width = value; }
        public bool IsEnabled { get => adapter.IsEnabled; set => adapter.IsEnabled = value; }
        public Action<IUIElementAdapter> OnIsVisibleChangedAction { get => adapter.OnIsVisibleChangedAction; set => adapter.OnIsVisibleChangedAction = value; }
        public Func<Brimeto.Sdk.UI.MenuItemController> ContextMenuFunc { get => adapter.ContextMenuFunc; set => adapter.ContextMenuFunc = value; }
        public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc { get => adapter.ToolTipFunc; set => adapter.ToolTipFunc = value; }
        public Action<(double newWidth, double newHeight)> OnSizeChangedAction { get => adapter.OnSizeChangedAction; set => adapter.OnSizeChangedAction = value; }

        #endregion
    }
}
