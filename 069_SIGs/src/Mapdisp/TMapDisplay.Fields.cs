using System;

namespace Mapdisp
{
	/// <summary>
	/// The fields and events of TMapDisplay that its compiled half uses but does not declare.
	/// </summary>
	public partial class TMapDisplay
	{
		/// <summary>The displayers drawn on this display's surface.</summary>
		internal TMapDisplayerList FMapDisplayers;

		/// <summary>The DrawWaterMark setting.</summary>
		internal bool FDrawWaterMark;

		/// <summary>True once the mouse position has been turned into map coordinates.</summary>
		internal bool FMousePosAvailable;

		/// <summary>The mouse's offset from the map origin along Y.</summary>
		internal double FMouseOffsetY;

		/// <summary>The DrawScale setting.</summary>
		internal bool FDrawScale;

		/// <summary>The watermark text.</summary>
		internal string FWaterMark;

		/// <summary>The mouse position on the map.</summary>
		internal double FMouseX;

		internal double FMouseY;

		/// <summary>The mouse's offset from the map origin along X.</summary>
		internal double FMouseOffsetX;

		protected internal bool Disposed_;

		internal static TMapDisplayFactory FactoryInstance;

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
			public static TMapDisplayFactory instance { get { return FactoryInstance; } }
		}
	}
}
