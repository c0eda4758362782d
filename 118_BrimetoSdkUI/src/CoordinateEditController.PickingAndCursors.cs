/*
 * Manages the smart picking panel, reports the picked point's identifiers and serial numbers, and
 * builds the mouse cursors shown while a coordinate is entered. ShowPickingParameters creates and
 * shows the panel, stores the selected picker type and focuses the control. OnSmartPickTypeChanged
 * puts that stored type back while the control lacks focus. SetAngleCursor, AngleCursorStyle and
 * the settings handlers call DefineCursor, which rebuilds the cursor array through CreateCursors
 * and pushes it to m_CursorsSubject only when it has observers. The MouseInViewDown event is
 * subscribed and unsubscribed with a compare-and-swap retry loop instead of a lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Subjects;
using System.Threading;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
namespace Brimeto.Sdk.UI
{
	public partial class CoordinateEditController : ICustomControl, ICoordinateEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, IUseVisualSnaps, IEmbeddableAutoTabControl, IAllowMouseInput, ISupportAnchorPointInput, ISupportCoordinateMouseInput, ISupportTextBoxInput, ISupportMouseInput, IEmbeddableControl, IValueChangedBySnapFeedbackEventHandler, ICoordinateEditControlInternal
	{
		/// <summary>
		/// Does nothing when the panel was never created. The picker type is reset to its default
		/// inside a DisablePersistentUpdate true/false pair, and the flag is cleared again before
		/// the panel is hidden.
		/// </summary>
		public void HidePickingParameters()
		{
			if (m_SmartPickingParameters != null)
			{
				m_SmartPickingParameters.DisablePersistentUpdate = true;
				m_SmartPickingParameters.SelectedPickerType = default(PickerType);
				m_SmartPickingParameters.DisablePersistentUpdate = false;
				if (m_SmartPickingParameters.Visible)
				{
					m_SmartPickingParameters.Hide();
				}
			}
		}

		public void ShowPickingParameters()
		{
			// Runs before the visibility check, so the panel must exist once CreateSmartPickBox returns; m_SmartPickingParameters is
			// used here without a null test.
			CreateSmartPickBox();
			if (!m_SmartPickingParameters.Visible)
			{
				m_SmartPickingParameters.Show();
				StorePickerTypeAndFocus();
			}
		}

		/// <summary>
		/// Saves the picker type that OnSmartPickTypeChanged restores while the control is not
		/// focused, then moves focus back to the control.
		/// </summary>
		private void StorePickerTypeAndFocus()
		{
			m_ResultTypeDuringSnap = m_SmartPickingParameters.SelectedPickerType;
			m_Focusable.Focus();
		}

		private void OnSmartPickTypeChanged(object sender, EventArgs e)
		{
			// The new pick type is recorded before m_ClientSupport revert, so the requested value is kept even
			// when the shown type is put back.
			m_PickerTypeForLastPickAttempt = m_SmartPickingUtilities.PickType;
			if (!m_Focusable.Focused)
			{
				m_SmartPickingUtilities.PickType = m_ResultTypeDuringSnap;
			}
		}

		public string TextValueInput => m_CoordinateEditData.TextValueInput;

		/// <summary>
		/// Looks the current serial number up in the project's concordance. It gives the point's
		/// ID, or the project's undefined-value text when that ID is empty. It gives an empty
		/// string when there is no project or the serial does not resolve to a Point.
		/// </summary>
		public string PointID
		{
			get
			{
				if (InputProject != null)
				{
					ISnapIn snapIn = ((IProjectInternals)InputProject).Concordance.Lookup(m_CoordinateEditData.PointSerialNumber);
					if (snapIn != null && snapIn is Point)
					{
						string pointID = ((Point)snapIn).PointID;
						if (pointID.Length == 0)
						{
							return InputProject.Units.UndefinedValue;
						}
						return pointID;
					}
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Unlike PointID, this also accepts any IName snap-in. IPoint is tested first, so a
		/// snap-in that is both returns its point ID. An empty ID or name gives the undefined-value
		/// text, and an unresolved serial gives an empty string.
		/// </summary>
		public string SnapInID
		{
			get
			{
				if (InputProject == null)
				{
					return string.Empty;
				}
				ISnapIn snapIn = ((IProjectInternals)InputProject).Concordance.Lookup(m_CoordinateEditData.PointSerialNumber);
				if (snapIn is IPoint)
				{
					if (((IPoint)snapIn).PointID.Length != 0)
					{
						return ((IPoint)snapIn).PointID;
					}
					return InputProject.Units.UndefinedValue;
				}
				if (snapIn is IName)
				{
					if (((IName)snapIn).Name.Length != 0)
					{
						return ((IName)snapIn).Name;
					}
					return InputProject.Units.UndefinedValue;
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Setting a serial refreshes the display and switches InputMethod to Mouse, so the value
		/// counts as picked rather than typed. TotalStationSerialNumber below does the same.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public uint PointSerialNumber
		{
			get
			{
				return m_CoordinateEditData.PointSerialNumber;
			}
			set
			{
				m_CoordinateEditData.PointSerialNumber = value;
				UpdateDisplay();
				InputMethod = InputMethod.Mouse;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ICollection PickedSerials => m_SnappedGraphics;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public uint TotalStationSerialNumber
		{
			get
			{
				return m_CoordinateEditData.TotalStationSerialNumber;
			}
			set
			{
				m_CoordinateEditData.TotalStationSerialNumber = value;
				UpdateDisplay();
				InputMethod = InputMethod.Mouse;
			}
		}

		/// <summary>
		/// Reads false, and ignores writes, while the panel is missing or disposed. Visible is only
		/// assigned when it differs from the requested value.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool SmartPickingParametersVisible
		{
			get
			{
				if (m_SmartPickingParameters != null && !m_SmartPickingParameters.IsDisposed)
				{
					return m_SmartPickingParameters.Visible;
				}
				return false;
			}
			set
			{
				if (m_SmartPickingParameters != null && !m_SmartPickingParameters.IsDisposed && m_SmartPickingParameters.Visible != value)
				{
					m_SmartPickingParameters.Visible = value;
				}
			}
		}

		/// <summary>
		/// SetupController runs before UpdateDisplay, so the display is redrawn with the controller
		/// set up for the new flag.
		/// </summary>
		public bool DisplayPointID
		{
			get
			{
				return m_DisplayPointID;
			}
			set
			{
				m_DisplayPointID = value;
				SetupController();
				UpdateDisplay();
			}
		}

		/// <summary>
		/// Read by MergedFormatProperties, where it overrides whatever the project or designer
		/// properties say.
		/// </summary>
		public bool ShowElevationIf3D
		{
			get
			{
				return m_ShowElevationIf3D;
			}
			set
			{
				m_ShowElevationIf3D = value;
			}
		}

		/// <summary>
		/// Gives 1 or 4, chosen from the first coordinate type and the project's coordinate order,
		/// with NorthEast assumed when there is no project. Example: GridNorthEast with EastNorth
		/// order gives 4, and GridEastNorth with the same order gives 1. StationOffset and Global
		/// always give 4, and any other type gives 1.
		/// </summary>
		private int GetFirstCoordinateFieldIndex()
		{
			CoordinateOrder order = CoordinateOrder.NorthEast;
			if (InputProject != null)
			{
				order = InputProject.Units.Coordinate.CoordinateOrder;
			}
			if (m_CoordinateEditData.CoordinateType[0] == Brimeto.Vce.Interfaces.Units.CoordinateType.GridNorthEast)
			{
				if (order == CoordinateOrder.EastNorth)
				{
					return 4;
				}
				return 1;
			}
			if (m_CoordinateEditData.CoordinateType[0] == Brimeto.Vce.Interfaces.Units.CoordinateType.GridEastNorth)
			{
				if (order == CoordinateOrder.EastNorth)
				{
					return 1;
				}
				return 4;
			}
			if (m_CoordinateEditData.CoordinateType[0] == Brimeto.Vce.Interfaces.Units.CoordinateType.StationOffset || m_CoordinateEditData.CoordinateType[0] == Brimeto.Vce.Interfaces.Units.CoordinateType.Global)
			{
				return 4;
			}
			return 1;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Display")]
		[Description("The display format for coordinate values.")]
		[Browsable(true)]
		public CoordinateDesignerProperties FormatProperty
		{
			get
			{
				return m_CoordinateDesignerProperties;
			}
			set
			{
				m_CoordinateDesignerProperties = value;
			}
		}

		private void InitializeFormatProperty()
		{
			FormatProperty = new CoordinateDesignerProperties();
		}

		/// <summary>
		/// Starts from a Copy() of the project's coordinate properties, or from new defaults when
		/// there is no project. The designer FormatProperty is merged over that, and
		/// ShowElevationIf3D is set last so the control's own flag decides.
		/// </summary>
		private CoordinateFormatProperties MergedFormatProperties
		{
			get
			{
				CoordinateFormatProperties properties = ((InputProject == null) ? new CoordinateFormatProperties() : ((CoordinateFormatProperties)(object)((IUnitBase)InputProject.Units.Coordinate).Properties).Copy());
				((GenericDesignerProperties)FormatProperty).MergeFormatProperty((IFormatProperties)properties);
				properties.ShowElevationIf3D = ShowElevationIf3D;
				return properties;
			}
		}

		/// <summary>
		/// A defined chord point makes CreateCursors add a RubberAngleCursor in place of the
		/// RubberLineCursor. The other overloads set the chord point the same way.
		/// </summary>
		public void SetAngleCursor(Point3D AngleCursorPoint, bool CounterClockWise)
		{
			m_AngleCursorChordPoint = AngleCursorPoint;
			DefineCursor();
			m_CounterClockWise = CounterClockWise;
		}

		public void SetAngleCursor(Point3D AngleCursorPoint, AngleStyle style)
		{
			m_AngleCursorChordPoint = AngleCursorPoint;
			DefineCursor();
			m_AngleStyle = style;
		}

		public void SetAngleCursor(Point3D AngleCursorPoint, AngleStyle style, bool CounterClockWise)
		{
			m_AngleCursorChordPoint = AngleCursorPoint;
			DefineCursor();
			m_AngleStyle = style;
			m_CounterClockWise = CounterClockWise;
		}

		public AngleStyle AngleCursorStyle
		{
			get
			{
				return m_AngleStyle;
			}
			set
			{
				m_AngleStyle = value;
				DefineCursor();
			}
		}

		/// <summary>
		/// Flips the dynamic pixel pick cursor setting. If the current cursor view is a HOOPS view
		/// base, it saves the new value through its parent IHoopsView, when there is one, and
		/// redisplays the dispatcher cursor. With any other view it returns once the setting is
		/// flipped.
		/// </summary>
		private void ToggleDynamicPixelPickCursor()
		{
			int x = m_VectorGraphicsLibraryHelper.CurrentX();
			int y = m_VectorGraphicsLibraryHelper.CurrentY();
			if (m_InputSettings.DynamicPixelPickCursor)
			{
				m_InputSettings.DynamicPixelPickCursor = false;
			}
			else
			{
				m_InputSettings.DynamicPixelPickCursor = true;
			}
			if (!m_InputSettings.DynamicPixelPickCursor)
			{
				x--;
				if (m_InputSettings.PickAperture % 4 > 0)
				{
					y--;
				}
			}
			if (!(m_CurrentCursorView is IHoopsViewBase hoopsViewBase))
			{
				return;
			}
			if (hoopsViewBase.ParentForm is IHoopsView)
			{
				((IHoopsView)hoopsViewBase.ParentForm).SaveDynamicPixelPickCursor(m_InputSettings.DynamicPixelPickCursor);
			}
			hoopsViewBase.ShowDispatcherCursor();
		}

		/// <summary>
		/// Rebuilds the cursor definition and copies the current aperture type. It then sets the
		/// cursor position to its own current coordinates so the cursor is redrawn in place with
		/// the new settings.
		/// </summary>
		private void OnPickCursorSettingsChanged(object sender, EventArgs e)
		{
			if (m_VectorGraphicsLibraryHelper != null)
			{
				m_VectorGraphicsLibraryHelper.BuildCursorDefinition();
				m_VectorGraphicsLibraryHelper.PixelApertureCursorType = m_InputSettings.DynamicPixelPickCursor;
				m_VectorGraphicsLibraryHelper.SetCursorPosition(new System.Drawing.Point(m_VectorGraphicsLibraryHelper.CurrentX(), m_VectorGraphicsLibraryHelper.CurrentY()));
			}
		}

		public bool IsParser => true;

		/// <summary>
		/// No cursors are built when nothing subscribes. Each call pushes a newly built array
		/// instead of changing the previous one.
		/// </summary>
		public void DefineCursor()
		{
			if (m_CursorsSubject.HasObservers)
			{
				m_CursorsSubject.OnNext(CreateCursors());
			}
		}

		/// <summary>
		/// Returns no cursors when there is no mouse input or when the snap override starts with
		/// NoSnap. Otherwise cursors are added in order: rubber box, cross-hair, angle or line,
		/// then pick aperture. Example: CursorStyle CrossHair with a Location running snap and no
		/// chord point gives a RubberBoxCursor and a CrossHairCursor, plus a PickApertureCursor
		/// when picking is used.
		/// </summary>
		private ISimpleCursor[] CreateCursors()
		{
			if (m_CoordinateMouseInput == null)
			{
				return new ISimpleCursor[0];
			}
			List<ISimpleCursor> cursors = new List<ISimpleCursor>();
			Point3D anchorPosition = Point3D.Undefined;
			MousePosition anchor = null;
			if (AnchorPoint != null)
			{
				anchorPosition = AnchorPoint.Position;
				anchor = new MousePosition(AnchorPoint.SendingView, anchorPosition, AnchorPoint.CoordinateSystem);
			}
			SnapMode[] runningSnapsOverride = RunningSnapsOverride;
			if (runningSnapsOverride.Length != 0 && runningSnapsOverride[0] == SnapMode.NoSnap)
			{
				return cursors.ToArray();
			}
			if ((this.CursorStyle & (CursorStyle.CrossHair | CursorStyle.RubberBox | CursorStyle.Window)) != 0)
			{
				cursors.Add(new RubberBoxCursor(anchor, m_InputSettings, RubberBoxCursorAngle, null));
			}
			if ((this.CursorStyle & CursorStyle.CrossHair) != 0)
			{
				SnapMode[] reducedRunningSnaps = ReducedRunningSnaps;
				// The break adds the cross-hair at most once, even when both PixelPoint and
				// Location are present.
				foreach (SnapMode snapMode in reducedRunningSnaps)
				{
					if (snapMode == SnapMode.PixelPoint || snapMode == SnapMode.Location)
					{
						cursors.Add(new CrossHairCursor((IEnumerable<SnapMode>)ReducedRunningSnaps, m_InputSettings));
						break;
					}
				}
			}
			Point3D chordPoint = m_AngleCursorChordPoint;
			if (chordPoint.IsUndefined)
			{
				if ((this.CursorStyle & CursorStyle.RubberLine) != 0)
				{
					cursors.Add(new RubberLineCursor(anchor, m_InputSettings, (IServiceProvider)null));
				}
			}
			else
			{
				cursors.Add(new RubberAngleCursor(anchor, m_AngleCursorChordPoint, m_InputSettings, (IServiceProvider)null)
				{
					CounterClockWise = m_CounterClockWise,
					Style = m_AngleStyle
				});
			}
			// A non-empty override replaces the running snaps when deciding whether the pick
			// aperture is drawn.
			bool usePicking = (RunningSnapsOverride.Length != 0) ? m_InputSettings.SnapsUsePicking(RunningSnapsOverride) : m_InputSettings.RunningSnapsUsePicking;
			if (usePicking)
			{
				cursors.Add(new PickApertureCursor(m_ClientSupport.InputSettings, (IServiceProvider)null));
			}
			return cursors.ToArray();
		}

		public double RubberBoxCursorAngle
		{
			get
			{
				return m_RubberBoxCursorFace;
			}
			set
			{
				m_RubberBoxCursorFace = value;
			}
		}

		private void UpdateCursorView(IViewSupportsCursor view, IMouseEventArgsAdapter args)
		{
			// In pixel picker mode a station view becomes the active view and feeds the aperture
			// image; m_ClientSupport other view only sets the UCS applied to the result.
			if (m_InputSettings.CoordinateEditorWithPixelPickerMode && IsStationView(view))
			{
				m_CurrentCursorView = view;
				if (m_VectorGraphicsLibraryHelper != null)
				{
					m_VectorGraphicsLibraryHelper.SetImage(view, args);
				}
			}
			else
			{
				m_CoordinateEditData.ResultUCS = view.UCSToWorld;
			}
		}

		/// <summary>
		/// Reads the current delegate, combines it with the new handler, and stores the result only
		/// if no other thread replaced the field in between; otherwise it retries with the newer
		/// value. Remove works the same way, and removing a handler that was never added leaves the
		/// list unchanged.
		/// </summary>
		public event MouseInViewEventHandler MouseInViewDown
		{
			add
			{
				MouseInViewEventHandler current = m_MouseInViewDown;
				MouseInViewEventHandler original;
				do
				{
					original = current;
					MouseInViewEventHandler combined = (MouseInViewEventHandler)Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref m_MouseInViewDown, combined, original);
				}
				while (current != original);
			}
			remove
			{
				MouseInViewEventHandler current = m_MouseInViewDown;
				MouseInViewEventHandler original;
				do
				{
					original = current;
					MouseInViewEventHandler reduced = (MouseInViewEventHandler)Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref m_MouseInViewDown, reduced, original);
				}
				while (current != original);
			}
		}
	}
}
