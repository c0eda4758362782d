using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
	/// <summary>Basic X/Y chart made up of one ore more series of points.</summary>
	public class ChartXY : IChartXYAdapter
	{
		private readonly IBorderAdapter border;
		private ChartXYController controller;
		/// <summary>
		/// Each entry keeps the caller's array as given. Duplicate names are not checked.
		/// </summary>
		private IList<(string Name, (double X, double Y)[] Points)> series = new List<(string, (double, double)[])>();
		private Func<string> getChartTitle;
		private Action<string> setChartTitle;
		private Func<string> getAxesTitle;
		private Action<string> setAxesTitle;

		public IBorderAdapter Border => border;

		/// <summary>Constructs a new X/Y chart.</summary>
		/// <param name="service">Command Controls service this X/Y chart should duplicated in.</param>
		/// <param name="chartTitle">The X/Y chart title.</param>
		/// <param name="axesTitle">The X/Y chart axes title.</param>
		/// <param name="xAxisMajorTicks">The number of units (say meters) between major ticks on the X axis.</param>
		/// <param name="yAxisMajorTicks">The number of units (say meters) between major ticks on the Y axis.</param>
		public ChartXY(ICommandControlsService service, string chartTitle, string axesTitle, int xAxisMajorTicks, int yAxisMajorTicks)
		{
			// The content is built through a factory that runs later inside the border. Series is
			// still empty at this point, so the tick properties are not needed for the initial
			// range.
			border = service.CreateBorder(CreateContent(chartTitle, axesTitle), CuiBorderConfig.Standard);
			XAxisMajorTicks = xAxisMajorTicks;
			YAxisMajorTicks = yAxisMajorTicks;
		}

		private Func<ICommandControlsService, IUIElementAdapter> CreateContent(string chartTitle, string axesTitle)
		{
			double minX = 0;
			double minY = 0;
			double maxX = 1;
			double maxY = 1;
			// With no series the range stays at 0 to 1 on both axes, and the tick sizes are not
			// read at all.
			if(series.SelectMany(x => x.Points).Any())
			{
				// The range is only computed when at least one point exists across all series.
				minX = series.SelectMany(x => x.Points).Min(x => x.X);
				maxX = series.SelectMany(x => x.Points).Max(x => x.X);
				minY = series.SelectMany(x => x.Points).Min(x => x.Y);
				maxY = series.SelectMany(x => x.Points).Max(x => x.Y);
				// For positive values, each bound is widened to a whole multiple of the tick size.
				// With a tick of 5, a minimum of 7 becomes 5 and a maximum of 12 becomes 12 + (5 -
				// 2) = 15, while 10 stays 10. A tick size of zero makes the remainder NaN, so the
				// bounds become NaN.
				minX = (minX % XAxisMajorTicks) == 0 ? minX : Math.Floor(minX / XAxisMajorTicks) * XAxisMajorTicks;
				minY = (minY % YAxisMajorTicks) == 0 ? minY : Math.Floor(minY / YAxisMajorTicks) * YAxisMajorTicks;
				maxX = (maxX % XAxisMajorTicks) == 0 ? maxX : maxX + (XAxisMajorTicks - (maxX % XAxisMajorTicks));
				maxY = (maxY % YAxisMajorTicks) == 0 ? maxY : maxY + (YAxisMajorTicks - (maxY % YAxisMajorTicks));
			}
			// The title getter and setter are only wired up when the border runs this factory, so
			// until then ChartTitle reads as empty and assignments to it are dropped.
			Func<ICommandControlsService, IUIElementAdapter> chartTitleFunc = s => s.CreateTextBlock(chartTitle, tb => { tb.FontStyle = CuiFontStyle.Bold; tb.HorizontalAlignment = CuiHorizontalAlignment.Center; getChartTitle = () => tb.Text; setChartTitle = text => tb.Text = text; });
			Func<ICommandControlsService, IUIElementAdapter> axesTitleFunc = s => s.CreateTextBlock(axesTitle, tb => { tb.FontStyle = CuiFontStyle.Bold; tb.HorizontalAlignment = CuiHorizontalAlignment.Center; getAxesTitle = () => tb.Text; setAxesTitle = text => tb.Text = text; });
			// Every series gets the same shared range, so all series are plotted against one
			// common pair of axes. The controller field is replaced each time the border builds
			// the content.
			return c => controller = new ChartXYController(c, chartTitleFunc, axesTitleFunc, YAxisMajorTicks, XAxisMajorTicks, series.Select(x => (x.Name, x.Points, minX, maxX, minY, maxY)).ToArray());
		}

		/// <summary>The margin configuration for this control element. Includes top, left, bottom and right margins</summary>
		public CuiMarginConfig MarginConfig { get { return Border.MarginConfig; } set { Border.MarginConfig = value; } }

		/// <summary>Action to be performed when the control element is loaded</summary>
		public Action LoadedAction { get { return Border.LoadedAction; } set { Border.LoadedAction = value; } }

		/// <summary>Action to be performed when the control element is unloaded</summary>
		public Action UnloadedAction { get { return Border.UnloadedAction; } set { Border.UnloadedAction = value; } }

		/// <summary>Action to be performed when the mouse key is pressed while over the control element</summary>
		public Action<CuiModifierKeys> OnMouseDownAction { get { return Border.OnMouseDownAction; } set { Border.OnMouseDownAction = value; } }

		/// <summary>Action to be performed when the mouse enters the area of the control element</summary>
		public Action OnMouseEnterAction { get { return Border.OnMouseEnterAction; } set { Border.OnMouseEnterAction = value; } }

		/// <summary>Action to be performed when the mouse leaves the area of the control element</summary>
		public Action OnMouseLeaveAction { get { return Border.OnMouseLeaveAction; } set { Border.OnMouseLeaveAction = value; } }

		/// <summary>Action to be performed when the mouse key is clicked while over the control element</summary>
		public Action<CuiModifierKeys> OnMouseClickAction { get { return Border.OnMouseClickAction; } set { Border.OnMouseClickAction = value; } }

		/// <summary>Action to be performed when the mouse key is double clicked while over the control element</summary>
		public Action<CuiModifierKeys> OnMouseDoubleClickAction { get { return Border.OnMouseDoubleClickAction; } set { Border.OnMouseDoubleClickAction = value; } }

		/// <summary>Action to be performed when the mouse moved over the control element</summary>
		public Action<System.Drawing.Point> OnMouseMoveAction { get { return Border.OnMouseMoveAction; } set { Border.OnMouseMoveAction = value; } }

		/// <summary>Gets the minimum with the UI element container</summary>
		public double MinWidth { get { return Border.MinWidth; } set { Border.MinWidth = value; } }

		/// <summary>Gets the minimum height of the UI element container</summary>
		public double MinHeight { get { return Border.MinHeight; } set { Border.MinHeight = value; } }

		/// <summary>Gets the drag data</summary>
		public Func<(string dataFormat, object item, CuiDragDropEffects effect)> GetDragDataFunc { get { return Border.GetDragDataFunc; } set { Border.GetDragDataFunc = value; } }

		/// <summary>The name of the control element</summary>
		public string Name { get { return Border.Name; } set { Border.Name = value; } }

		/// <summary>The tag of the control element</summary>
		public object Tag { get { return Border.Tag; } set { Border.Tag = value; } }

		/// <summary>Visibility setting of this control element</summary>
		public CuiVisibility Visibility { get { return Border.Visibility; } set { Border.Visibility = value; } }

		/// <summary>The height of this control element</summary>
		public CuiHeight Height { get { return Border.Height; } set { Border.Height = value; } }

		/// <summary>The width of this control element</summary>
		public CuiWidth Width { get { return Border.Width; } set { Border.Width = value; } }

		/// <summary>Gets or sets whether the control is enabled</summary>
		public bool IsEnabled { get { return Border.IsEnabled; } set { Border.IsEnabled = value; } }

		/// <summary>Gets or sets the IsVisibleChanged action</summary>
		public Action<IUIElementAdapter> OnIsVisibleChangedAction { get { return Border.OnIsVisibleChangedAction; } set { Border.OnIsVisibleChangedAction = value; } }

		/// <summary>Sets the context menu function</summary>
		public Func<MenuItemController> ContextMenuFunc { get { return Border.ContextMenuFunc; } set { Border.ContextMenuFunc = value; } }

		/// <summary>Sets the tool tip function</summary>
		public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc { get { return Border.ToolTipFunc; } set { Border.ToolTipFunc = value; } }

		/// <summary>Sets the size changed action</summary>
		public Action<(double newWidth, double newHeight)> OnSizeChangedAction { get { return Border.OnSizeChangedAction; } set { Border.OnSizeChangedAction = value; } }

		/// <summary>Gets or sets the chart title.</summary>
		public string ChartTitle { get { return getChartTitle?.Invoke() ?? string.Empty; } set { setChartTitle?.Invoke(value); } }

		/// <summary>Gets or sets the axes title.</summary>
		public string AxesTitle { get { return getAxesTitle?.Invoke() ?? string.Empty; } set { setAxesTitle?.Invoke(value); } }

		/// <summary>Adds a new data series to the X/Y chart. Can add multiple non-contiguous series to an X/Y chart</summary>
		/// <param name="name">The name of this chart series.</param>
		/// <param name="points">An array of points representing the data in this series.</param>
		public void AddChartSeries(string name, (double, double)[] points)
		{
			series.Add((name, points));
			// The whole content is rebuilt so the new range and series take effect. The current
			// titles are read first and passed in, so text set since construction survives the
			// rebuild.
			Border.UpdateContent(CreateContent(ChartTitle, AxesTitle));
		}

		/// <summary>Clears out all the data series from this X/Y chart</summary>
		public void ClearChartSeries()
		{
			series.Clear();
			// After clearing, the rebuilt chart falls back to the default 0 to 1 range.
			Border.UpdateContent(CreateContent(ChartTitle, AxesTitle));
		}

		/// <summary>
		/// These are set once in the constructor and are read again on every rebuild.
		/// </summary>
		public int XAxisMajorTicks { get; }
		public int YAxisMajorTicks { get; }
	}
}
