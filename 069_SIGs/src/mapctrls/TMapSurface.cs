using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace mapctrls
{
	/// <summary>
	/// The paint box a map view is drawn on. Its declaration is not in this part; it holds only
	/// what the compiled units use. It is a plain stand-in of the map window: a world origin and
	/// a pixel size turn display points into map points; drawing requests only repaint the box.
	/// </summary>
	[TUnitName("mapctrls")]
	public partial class TMapSurface : Borland.Vcl.TPaintBox
	{
		public TMapSurface(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		/// <summary>The displayer that draws on this surface.</summary>
		public TMapDisplayBase Displayer;

		public new TMouseMoveEvent OnMouseMove;

		public new TMouseEvent OnMouseDown;

		public new TMouseEvent OnMouseUp;

		public new TNotifyEvent OnClick;

		public TNotifyEvent OnDblClick;

		public TMouseWheelUpDownEvent OnMouseWheelUp;

		public TMouseWheelUpDownEvent OnMouseWheelDown;

		/// <summary>The map point at the display's lower left corner.</summary>
		public double OriginX;

		public double OriginY;

		/// <summary>Map units per display pixel.</summary>
		public double PixelSize = 1.0;

		private int bulkUpdates;

		private int foregroundUpdates;

		public double GetOriginX() { return OriginX; }

		public double GetOriginY() { return OriginY; }

		/// <summary>Display pixels run right and down; map Y runs up from the lower edge.</summary>
		public void TransformFromDisplay(int X, int Y, ref double U, ref double V)
		{
			U = OriginX + X * PixelSize;
			V = OriginY + (Height - Y) * PixelSize;
		}

		public void BeginBulkUpdate() { bulkUpdates++; }

		/// <summary>A finished redraw (Completed true) is shown once the last bulk update ends.</summary>
		public void EndBulkUpdate(bool Completed)
		{
			if (bulkUpdates > 0) bulkUpdates--;
			if (bulkUpdates == 0 && Completed) Invalidate();
		}

		public void BeginForegroundUpdate() { foregroundUpdates++; }

		public void EndForegroundUpdate()
		{
			if (foregroundUpdates > 0) foregroundUpdates--;
			if (foregroundUpdates == 0) Invalidate();
		}

		/// <summary>Clears the drawing: the box repaints empty.</summary>
		public void Clear() { Invalidate(); }

		public void DoDrawScale() { Invalidate(); }

		public void DoDrawWaterMark(string WaterMark) { Invalidate(); }

		/// <summary>
		/// Class reference of TMapSurface, registered as a component.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class ClassRef : ClassReference
		{
			public static ClassRef instance = new ClassRef();

			public ClassRef()
			{
				FInstanceTypeHandle = typeof(TMapSurface).TypeHandle;
			}
		}
	}
}
