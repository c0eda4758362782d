/*
 * Connects a map surface to a list of child map displayers. Mouse events from the surface are
 * converted to map coordinates and passed both to the component's own event handlers and to the
 * SIGs publishers. Refresh, foreground refresh, abort and shown/hidden notices are passed to each
 * registered displayer in list order. SetMapView is where the surface's events are routed to this
 * class. PrepareMousePos fills the shared FMouseX and FMouseY fields, which the move, button and
 * click handlers read right after calling it. Full refreshes suspend the SIGs for their duration
 * and paint displayers plane by plane.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using mapctrls;
using MapCtrlsDecls;
using SIGs;
using static SIGs.Units.SIGs;
using static Pas_DECL.Units.Pas_DECL;

namespace Mapdisp
{
	namespace Units
	{
		partial class Mapdisp
		{
		}
	}

	[Borland.Delphi.TUnitName("Mapdisp")]
	public partial class TMapDisplay: mapctrls.TMapDisplayBase, System.IDisposable
	{
		/// <summary>
		/// Handles the surface's mouse-move event. The DisplayUnitInitState.Initialized flag stops
		/// a nested move event, raised while listeners run, from re-entering, and the finally block
		/// resets it even if a listener throws. A move to the same pixel as the one last stored in
		/// RefreshCount and pendingCount is dropped, so two events in a row at (40, 12) publish
		/// only once.
		/// </summary>
		protected internal void MouseMove(System.Object Sender, Borland.Vcl.TShiftState Shift, System.Int32 X, System.Int32 Y)
		{
			if (! DisplayUnitInitState.Initialized)
			{
				DisplayUnitInitState.Initialized = true;
				try
				{
					if ((X == Units.Mapdisp.RefreshCount && Y == Units.Mapdisp.pendingCount))
						return;
					Units.Mapdisp.RefreshCount = X; Units.Mapdisp.pendingCount = Y;
					PrepareMousePos();
					PositionChange(Sender, Shift);
				}
				finally
				{
					DisplayUnitInitState.Initialized = false;
				}
			}
		}

		protected internal void MouseDown(System.Object Sender, Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, System.Int32 X, System.Int32 Y)
		{
			// Storing the press point means that a move event at that same pixel right after the
			// press is dropped by MouseMove.
			Units.Mapdisp.RefreshCount = X; Units.Mapdisp.pendingCount = Y;
			PrepareMousePos();
			if (OnMouseDown != null) 
				OnMouseDown((mapctrls.TMapSurface)Sender, Button, Shift, FMouseX, FMouseY);
			if (SIGMapViewMouseButtonChange != null) 
				SIGMapViewMouseButtonChange.Publish(Sender, TSIGMouseButtonChangeEvent.sig_mbcMouseDown, Button, FMouseX, FMouseY, Shift);
		}

		/// <summary>
		/// Unlike MouseDown, this does not store the release point, so the next move is compared
		/// against the last move or press point.
		/// </summary>
		protected internal void MouseUp(System.Object Sender, Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, System.Int32 X, System.Int32 Y)
		{
			PrepareMousePos();
			if (OnMouseUp != null) 
				OnMouseUp((mapctrls.TMapSurface)Sender, Button, Shift, FMouseX, FMouseY);
			if (SIGMapViewMouseButtonChange != null) 
				SIGMapViewMouseButtonChange.Publish(Sender, TSIGMouseButtonChangeEvent.sig_mbcMouseUp, Button, FMouseX, FMouseY, Shift);
		}

		protected internal void MouseWheelUp(System.Object Sender, Borland.Vcl.TShiftState Shift, Borland.Vcl.TPoint MousePos, ref System.Boolean Result)
		{
			// Result tells the surface whether the wheel step was handled: it is true when either
			// a component handler or a SIGs publisher exists. Wheel events report the middle
			// button and carry nullreal instead of map coordinates.
			Result = OnMouseWheelUp != null || SIGMapViewMouseButtonChange != null;
			if (OnMouseWheelUp != null) 
				OnMouseWheelUp((mapctrls.TMapSurface)Sender, Shift);
			if (SIGMapViewMouseButtonChange != null) 
				SIGMapViewMouseButtonChange.Publish(Sender, TSIGMouseButtonChangeEvent.sig_mbcMouseWheelScrollUp, TMouseButton.mbMiddle, nullreal, nullreal, Shift);
		}

		protected internal void MouseWheelDown(System.Object Sender, Borland.Vcl.TShiftState Shift, Borland.Vcl.TPoint MousePos, ref System.Boolean Result)
		{
			Result = OnMouseWheelDown != null || SIGMapViewMouseButtonChange != null;
			if (OnMouseWheelDown != null) 
				OnMouseWheelDown((mapctrls.TMapSurface)Sender, Shift);
			if (SIGMapViewMouseButtonChange != null) 
				SIGMapViewMouseButtonChange.Publish(Sender, TSIGMouseButtonChangeEvent.sig_mbcMouseWheelScrollDown, TMouseButton.mbMiddle, nullreal, nullreal, Shift);
		}

		/// <summary>
		/// Raises the position notices in a fixed order: OnPositionChange, then the SIGs position
		/// publisher, then OnMouseMove. All three use the map coordinates left by PrepareMousePos,
		/// and the assertion requires the sender to be a map surface.
		/// </summary>
		protected internal void PositionChange(System.Object Sender, Borland.Vcl.TShiftState Shift)
		{
			if (! (Sender is TMapSurface))
				Borland.Delphi.Units.System._Assert("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\comps\\Mapdisp.pas", 465);
			if (OnPositionChange != null) 
				OnPositionChange((mapctrls.TMapSurface)Sender, FMouseX, FMouseY);
			if (SIGMapViewMousePositionChange != null) 
				SIGMapViewMousePositionChange.Publish(Sender, FMouseX, FMouseY, Shift);
			if (OnMouseMove != null) 
				OnMouseMove((mapctrls.TMapSurface)Sender, Shift, FMouseX, FMouseY);
		}

		protected internal void ClickOnMap(System.Object Sender)
		{
			PrepareMousePos();
			if (OnMouseClick != null) 
				OnMouseClick((mapctrls.TMapSurface)Sender, FMouseX, FMouseY);
			// Click and double-click events arrive without button or shift state, so they are
			// published as the left button with an empty shift set.
			if (SIGMapViewMouseButtonChange != null) 
				SIGMapViewMouseButtonChange.Publish(Sender, TSIGMouseButtonChangeEvent.sig_mbcMouseClick, TMouseButton.mbLeft, FMouseX, FMouseY, default(TShiftState));
		}

		protected internal void DblClickOnMap(System.Object Sender)
		{
			PrepareMousePos();
			if (OnMouseDblClick != null) 
				OnMouseDblClick((mapctrls.TMapSurface)Sender, FMouseX, FMouseY);
			if (SIGMapViewMouseButtonChange != null) 
				SIGMapViewMouseButtonChange.Publish(Sender, TSIGMouseButtonChangeEvent.sig_mbcMouseDblClick, TMouseButton.mbLeft, FMouseX, FMouseY, default(TShiftState));
		}

		/// <summary>
		/// Reads the screen cursor position and converts it to the map view's client pixels.
		/// TransformFromDisplay then turns those pixels into map coordinates in FMouseX and
		/// FMouseY. Because it reads the cursor itself rather than an event's X and Y, the result
		/// follows wherever the cursor is at the time of the call.
		/// </summary>
		protected internal void PrepareMousePos()
		{
			TPoint xy = new TPoint();

			NativeApi.GetCursorPos(out xy);
			xy = ((Borland.Vcl.TControl)MapView).ScreenToClient(xy);
			MapView.TransformFromDisplay(xy.X, xy.Y, ref FMouseX, ref FMouseY);
			this.FMousePosAvailable = true;
			if (! this.FMousePosAvailable)
			{
				FMouseX = MapView.GetOriginX() - 1;
				FMouseY = MapView.GetOriginY() - 1;
			}
			// The offsets from the map origin are kept as well. For example, FMouseX 105 with origin X
			// 100 gives FMouseOffsetX 5.
			FMouseOffsetX = FMouseX - MapView.GetOriginX();
			this.FMouseOffsetY = FMouseY - MapView.GetOriginY();
		}

		/// <summary>
		/// With no view given, a new surface owned by this component's owner is created and
		/// assigned through the MapView property, which calls this method again with that surface.
		/// In either case the surface then gets this object as its displayer, and all seven of its
		/// mouse and click events are routed here.
		/// </summary>
		protected internal override void SetMapView(mapctrls.TMapSurface AView)
		{
			if (AView != null )
				base.SetMapView(AView);
			else
				MapView = new mapctrls.TMapSurface(Borland.Vcl.TComponentHelper.get_Owner(this));
			MapView.Displayer = this;
			MapView.OnMouseMove = MouseMove;
			MapView.OnMouseDown = MouseDown;
			MapView.OnMouseUp = MouseUp;
			MapView.OnClick = ClickOnMap;
			MapView.OnDblClick = DblClickOnMap;
			MapView.OnMouseWheelUp = MouseWheelUp;
			MapView.OnMouseWheelDown = MouseWheelDown;
		}

		/// <summary>
		/// After the base notice, each registered displayer is told that its sibling surface is
		/// shown, in list order. The loop bound is taken once, so an EListError from the list ends
		/// the loop early instead of leaving the method.
		/// </summary>
		protected internal override void NotifyMapSurfaceDisplayed()
		{
			Int32 t;

			base.NotifyMapSurfaceDisplayed();
			t = 0;
			var lastIndex = this.FMapDisplayers.Count - 1;
			for (var i = t; i <= lastIndex; i++)
			{
				try
				{
					NotifySiblingMapSurfaceDisplayed((mapctrls.TMapDisplayBase)this.FMapDisplayers[i]);
				}
				catch (EListError)
				{
					break;
				}
			}
		}

		/// <summary>
		/// Follows the same pattern as NotifyMapSurfaceDisplayed, but sends the hidden notice.
		/// </summary>
		protected internal override void NotifyMapSurfaceHidden()
		{
			Int32 t;

			base.NotifyMapSurfaceHidden();
			t = 0;
			var lastIndex = this.FMapDisplayers.Count - 1;
			for (var i = t; i <= lastIndex; i++)
			{
				try
				{
					NotifySiblingMapSurfaceHidden((mapctrls.TMapDisplayBase)this.FMapDisplayers[i]);
				}
				catch (EListError)
				{
					break;
				}
			}
		}

		[Browsable(false)]

		public TMapDisplayerList Displayers
		{
			get
			{
				TMapDisplayerList by;

				by = this.FMapDisplayers;
				return by;
			}
		}

		/// <summary>
		/// Starts with an empty displayer list, no known mouse position, scale and watermark
		/// drawing off, and no watermark text.
		/// </summary>
		public TMapDisplay(System.ComponentModel.Component AOwner): base(AOwner)
		{
			OnPositionChange = null;
			this.FMapDisplayers = new TMapDisplayerList();
			this.FMousePosAvailable = false;
			this.FDrawScale = false;
			this.FDrawWaterMark = false;
			this.FWaterMark = "";
		}

		public TMapDisplay()
		{
		}

		/// <summary>
		/// Disposed_ makes repeated calls do nothing, and the displayer list is freed before the
		/// base disposal runs.
		/// </summary>
		public virtual void Dispose()
		{
			if (! Disposed_) 
			{
				Displayers.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

		public void Paint()
		{
			RequestRefresh();
		}

		/// <summary>
		/// Performs a full redraw. The SIGs stay suspended for the whole pass and are resumed in
		/// the finally block even if painting throws. Pending messages are processed first, and the
		/// surface is then cleared inside a bulk update. Planes are visited in enum order, skipping
		/// the foreground plane. Within each plane the displayers paint in list order, so later
		/// entries draw over earlier ones.
		/// </summary>
		public override void Refresh()
		{
			SpecialInterestGroups.Suspend();
			try
			{
				Borland.Vcl.Units.Forms.Application.ProcessMessages();
				MapView.BeginBulkUpdate();
				MapView.Clear();
				foreach (TMapControlDisplayPlane L in Enum.GetValues(typeof(TMapControlDisplayPlane)))
				{
					if (L == TMapControlDisplayPlane.mcdpForegroundPlane)
						continue;

					Int32 t;

					t = 0;
					var lastIndex = this.FMapDisplayers.Count - 1;
					for (var i = t; i <= lastIndex; i++)
					{
						try
						{
							if (((mapctrls.TMapDisplayBase)this.FMapDisplayers[i]).DisplayPlane == L) 
							{
								// When display_in_progress is false, the inner loop stops for this
								// plane, but the outer loop still moves on to the next plane. The
								// same flag is passed to EndBulkUpdate.
								if (display_in_progress) 
								{
									((mapctrls.TMapDisplayBase)this.FMapDisplayers[i]).MapView = (mapctrls.TMapSurface)FMapView;
									((mapctrls.TMapDisplayBase)this.FMapDisplayers[i]).Paint();
								}
								else
								 break;
							}
						}
						catch (EListError)
						{
							break;
						}
					}
				}
				MapView.EndBulkUpdate(display_in_progress);
			}
			finally
			{
				SpecialInterestGroups.Resume();
			}
		}

		/// <summary>
		/// Repaints only the displayers on the foreground plane, which is the one plane that
		/// Refresh skips, pointing each at this surface first.
		/// </summary>
		public override void RefreshForegroundPlane()
		{
			Int32 t;

			base.RefreshForegroundPlane();
			t = 0;
			var lastIndex = this.FMapDisplayers.Count - 1;
			for (var i = t; i <= lastIndex; i++)
			{
				try
				{
					if (((mapctrls.TMapDisplayBase)this.FMapDisplayers[i]).DisplayPlane == TMapControlDisplayPlane.mcdpForegroundPlane) 
					{
						((mapctrls.TMapDisplayBase)this.FMapDisplayers[i]).MapView = (mapctrls.TMapSurface)FMapView;
						((mapctrls.TMapDisplayBase)this.FMapDisplayers[i]).Paint();
					}
				}
				catch (EListError)
				{
					break;
				}
			}
		}

		/// <summary>
		/// Passes the abort on to each displayer after the base abort, stopping early on an
		/// EListError.
		/// </summary>
		public override void Abort()
		{
			Int32 t;

			base.Abort();
			t = 0;
			var lastIndex = this.FMapDisplayers.Count - 1;
			for (var i = t; i <= lastIndex; i++)
			{
				try
				{
					((mapctrls.TMapDisplayBase)this.FMapDisplayers[i]).Abort();
				}
				catch (EListError)
				{
					break;
				}
			}
		}

		public System.Boolean CurrentMousePosAvailable()
		{
			System.Boolean by;

			by = this.FMousePosAvailable;
			return by;
		}

		/// <summary>
		/// By default the position is read again from the cursor. Passing false returns the
		/// coordinates left by the last event or call.
		/// </summary>
		public void GetCurrentMousePos(
			ref System.Double MouseX, 
			ref System.Double MouseY, 
			System.Boolean ReCheckMousePosition = true)
		{
			if (ReCheckMousePosition) 
				PrepareMousePos();
			MouseX = FMouseX; MouseY = FMouseY;
		}

		public override System.String GetTimingString()
		{
			System.String by;

			by = "";
			return by;
		}

		/// <summary>
		/// A displayer that is already in the list is not added a second time.
		/// </summary>
		public override void AddDisplayer(mapctrls.TMapDisplayBase AMapDisplayer)
		{
			if (this.FMapDisplayers.IndexOf(AMapDisplayer) == -1) 
				this.FMapDisplayers.Add(AMapDisplayer);
		}

		public override void RemoveDisplayer(mapctrls.TMapDisplayBase AMapDisplayer)
		{
			this.FMapDisplayers.Remove(AMapDisplayer);
		}

		/// <summary>
		/// Keeps the replacement at the old position. For a list A, B, C, replacing B with D finds
		/// index 1 and removes B to give A, C. It then appends D to give A, C, D and moves the last
		/// item to index 1, giving A, D, C. When the old displayer was not in the list, the new one
		/// stays appended at the end.
		/// </summary>
		public override void ReplaceDisplayer(mapctrls.TMapDisplayBase AMapDisplayer, mapctrls.TMapDisplayBase AWithMapDisplayer)
		{
			Int32 i;

			i = this.FMapDisplayers.IndexOf(AMapDisplayer);
			RemoveDisplayer(AMapDisplayer);
			AddDisplayer(AWithMapDisplayer);
			if ((this.FMapDisplayers.Count > 0 && i != -1))
				this.FMapDisplayers.Move(this.FMapDisplayers.Count - 1, i);
		}

		/// <summary>
		/// Moving a displayer to the last index makes it paint last within its plane in Refresh and
		/// RefreshForegroundPlane, so it draws over the others.
		/// </summary>
		public override void BringDisplayerToFront(mapctrls.TMapDisplayBase AMapDisplayer)
		{
			Int32 i;

			i = this.FMapDisplayers.IndexOf(AMapDisplayer);
			if (i != -1) 
				this.FMapDisplayers.Move(i, this.FMapDisplayers.Count - 1);
		}

		public TMapSurface MapView
		{
			get => GetMapView();
			set => SetMapView(value);
		}

		public bool stored_MapView()
		{
			return false;
		}

		[Browsable(true)]
		[DefaultValue((short)0)]

		public Boolean DrawScale
		{
			get
			{
				return this.FDrawScale;
			}
			set
			{
				this.FDrawScale = value;
			}
		}

		[Browsable(true)]

		public String WaterMark
		{
			get
			{
				return this.FWaterMark;
			}
			set
			{
				this.FWaterMark = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]

		public Boolean DrawWaterMark
		{
			get
			{
				return this.FDrawWaterMark;
			}
			set
			{
				this.FDrawWaterMark = value;
			}
		}

		/// <summary>
		/// Runs the Units.Mapdisp class constructor first, so that its static fields, including the
		/// RefreshCount and pendingCount fields used by the mouse handlers, are initialized before
		/// any instance exists.
		/// </summary>
		static TMapDisplay()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.Mapdisp).TypeHandle);
		}

		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]

		public partial class TMapDisplayFactory: mapctrls.TMapDisplayBase.MapDisplayClass
		{
			/// <summary>
			/// The factory records TMapDisplay as the type it builds and the base displayer class
			/// factory as its parent.
			/// </summary>
			public TMapDisplayFactory()
			{
				FInstanceTypeHandle = typeof(TMapDisplay).TypeHandle;
				FClassParent = mapctrls.TMapDisplayBase.MapDisplayClass.classInstance;
			}

			/// <summary>
			/// The single factory instance is created when the factory type is first used, and
			/// TMapDisplay's static setup is run as well.
			/// </summary>
			static TMapDisplayFactory()
			{
				FactoryInstance = new TMapDisplay.TMapDisplayFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMapDisplay).TypeHandle);
			}

			public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TMapDisplay(AOwner);
			}

			public virtual System.Object CreateInstance()
			{
				return new TMapDisplay();
			}
		}
	}
}
