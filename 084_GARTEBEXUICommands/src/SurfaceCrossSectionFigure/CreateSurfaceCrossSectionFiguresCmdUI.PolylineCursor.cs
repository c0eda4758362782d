/*
 * Nested in the command panel, this cursor draws the points picked so far as one polyline in the
 * cursor colour, in plan views with a spatial container. Four refresh handlers each redraw the
 * graphics.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls.Adapters;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure;

public partial class CreateSurfaceCrossSectionFiguresCmdUI : CommandUI
{
	private class PolylineCursor : GdiCursorBase
	{
		/// <summary>
		/// This is the list passed in, not a copy, so points the owner adds appear on the next
		/// draw.
		/// </summary>
		private List<Point> points;

		public PolylineCursor(List<Point> points)
			: base(new InputSettingsAdapter(), null)
		{
			this.points = points;
		}

		/// <summary>
		/// Draws the picked points as a line in plan views.
		/// </summary>
		protected override void GenerateDrawingInstructions(ICollection drawingInstructions, IViewSupportsCursor view, Point location)
		{
			// Nothing is drawn before the first pick.
			if (points.Count == 0)
			{
				return;
			}
			// Views without a 2D projection get no drawing.
			if (view is I2DProjection projection)
			{
				DrawPolyline(projection, view, location);
			}
		}

		private void DrawPolyline(I2DProjection projection, IViewSupportsCursor view, Point location)
		{
			if (!(((IRenderedModel)view).ViewContainer is ISpacialContainer))
			{
				return;
			}
			// A line needs two points, so a single pick still draws nothing.
			if (points.Count <= 1)
			{
				return;
			}
			PolylineDrawingInstruction polylineDrawingInstruction = new PolylineDrawingInstruction(view, points, true);
			polylineDrawingInstruction.SetComputedColor(base.CursorColor);
			base.PushInstruction(polylineDrawingInstruction.Xor());
		}
	}

	/// <summary>
	/// The four handlers behave alike; each only calls RefreshGraphics.
	/// </summary>
	private void HandleRefreshA()
	{
		RefreshGraphics();
	}

	private void HandleRefreshB()
	{
		RefreshGraphics();
	}

	private void HandleRefreshC()
	{
		RefreshGraphics();
	}

	private void HandleRefreshD()
	{
		RefreshGraphics();
	}
}
