using System;

namespace Mapdisp
{
	/// <summary>
	/// The fields and events of TMapDisplay that its compiled half uses but does not declare.
	/// </summary>
	public partial class TMapDisplay
	{
		/// <summary>The displayers drawn on this display's surface.</summary>
		internal TMapDisplayerList a;

		/// <summary>The DrawWaterMark setting.</summary>
		internal bool b;

		/// <summary>True once the mouse position has been turned into map coordinates.</summary>
		internal bool c;

		/// <summary>The mouse's offset from the map origin along Y.</summary>
		internal double d;

		/// <summary>The DrawScale setting.</summary>
		internal bool ps;

		/// <summary>The watermark text.</summary>
		internal string pu;

		/// <summary>The mouse position on the map.</summary>
		internal double pv;

		internal double pw;

		/// <summary>The mouse's offset from the map origin along X.</summary>
		internal double px;

		protected internal bool Disposed_;

		internal static TMapDisplayFactory afc;

		public SurfacePositionHandler OnPositionChange;

		public SurfaceMouseDownHandler OnMouseDown;

		public SurfaceMouseUpHandler OnMouseUp;

		public SurfaceMouseMoveHandler OnMouseMove;

		public SurfaceShiftHandler OnMouseWheelUp;

		public SurfaceShiftHandler OnMouseWheelDown;

		public SurfaceClickHandler OnMouseClick;

		public SurfaceDoubleClickHandler OnMouseDblClick;

		public partial class TMapDisplayFactory
		{
			public static TMapDisplayFactory instance { get { return afc; } }
		}
	}
}
