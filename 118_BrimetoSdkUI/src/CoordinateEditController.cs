/*
 * Ties one coordinate text box, a smart-pick picture box and the host's loaded/unloaded hooks to a
 * single coordinate edit. Mouse work is handed to three parts built in the constructor: a general
 * mouse input part, a coordinate mouse part layered on it, and an anchored-at-point part. Most
 * public properties read and write state on those parts. The coordinate types and coordinate
 * system sit in a CoordinateEditData object, and SetupController uses that array to choose the
 * CoordinateController strategy. Handlers are added to the adapters' delegates with
 * Delegate.Combine, so handlers already attached stay in place.
 */
using System;
using System.Collections;
using System.Reactive.Subjects;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.Surface;
using Brimeto.Vce.Construction.Interfaces;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Elements;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.PropertyId;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ReferenceCommands.Interfaces;
using Brimeto.Vce.Scenegraph.Geometry;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Coordinates;
using Brimeto.Vce.UI.Controls.Coordinates.Modify;
using Brimeto.Vce.UI.Controls.Coordinates.UnitsArranger;
using Brimeto.Vce.UI.DisplayList;
using Brimeto.Vce.UI.Input;
using Brimeto.Vce.UI.Input.Old.MouseManager;
using Brimeto.Vce.UI.Input.Old.VceEvents;
using Brimeto.Vce.UI.Properties;
using Brimeto.Vce.UI.SnapIn;
using Brimeto.Vce.Utilities;
using CoordinateTypes = Brimeto.Vce.Interfaces.Units.CoordinateType;

namespace Brimeto.Sdk.UI
{
	public partial class CoordinateEditController : ICustomControl, ICoordinateEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, IUseVisualSnaps, IEmbeddableAutoTabControl, IAllowMouseInput, ISupportAnchorPointInput, ISupportCoordinateMouseInput, ISupportTextBoxInput, ISupportMouseInput, IEmbeddableControl, IValueChangedBySnapFeedbackEventHandler, ICoordinateEditControlInternal
	{
		public CoordinateEditController(object control, IHandleLoadedAndUnloaded loaderAndUnloader, IShowHideMyIcon showHideIcon, IDisplayStatus statusDisplay, ITextBoxAdapter textBox, IPictureBoxAdapter smartPickButton, Func<ISmartPickingParameters> smartPickParametersFunc, IValidate validate, Action nextControlAction, IClientSupport clientSupport, Action processTabsInEmbeddableControlGridAction = null, string controlName = null, string tooltip = null, Func<double[], ICoordinateSystemDefinition, IProject, bool> modifySnappedCoordinateFunc = null, Func<ICoordinate, CoordType, IProject, IResultCoordinate> convertCoordinateFunc = null)
		{
			// UniqueViewId hands this value out only while the input method is
			// ShowPickMouseCursor; otherwise it returns Guid.Empty.
			this.m_ID = Guid.Empty;
			this.m_ToolTip = ControllerStrings.Brimeto_Vce_UI_Controls_CoordinateEdit_ToolTip;
			this.m_Control = control;
			this.m_ShowHideIcon = showHideIcon;
			this.m_ModifySnappedPointFunc = modifySnappedCoordinateFunc;
			this.m_ConvertCoordinateFunc = convertCoordinateFunc;
			this.m_ToolTip = tooltip ?? this.m_ToolTip;
			this.m_ClientSupport = clientSupport;
			// clientSupport is dereferenced here, so it must not be null; the smart-picking
			// utilities, input settings and single-point calculator all come from it.
			this.m_SmartPickingUtilities = this.m_ClientSupport.SmartPickingUtilities;
			this.m_InputSettings = this.m_ClientSupport.InputSettings;
			this.m_SinglePointCalculator = this.m_ClientSupport.SinglePointCalculator;
			this.m_SmartPickingParametersFunc = smartPickParametersFunc;
			this.m_TextBox = textBox;
			this.m_Focusable = textBox;
			this.m_PictureBox = smartPickButton;
			this.m_CursorsSubject = new Subject<ISimpleCursor[]>();
			this.m_ValueChangedBySnapFeedbackImplementation = new ValueChangedBySnapFeedbackImplementation(this.m_Control);
			// When no host control is given, this controller stands in as the owner passed to the
			// custom control implementation.
			object control2 = this.m_Control ?? this;
			// A null or empty controlName falls back to the resource name, and the point ID text
			// is fetched lazily through GetPointIdText.
			this.m_CustomControlController = new CustomControlControllerImplementation(control2, string.IsNullOrEmpty(controlName) ? ControllerStrings.Brimeto_Vce_UI_Controls_CoordinateEdit_Name : controlName, new Func<string>(this.GetPointIdText), this.m_TextBox, statusDisplay);
			// Combine appends, so Load and Unload run after any handlers the loader already held.
			loaderAndUnloader.LoadedAction = (Action)Delegate.Combine(loaderAndUnloader.LoadedAction, new Action(this.Load));
			loaderAndUnloader.UnloadedAction = (Action)Delegate.Combine(loaderAndUnloader.UnloadedAction, new Action(this.Unload));
			this.m_TextBox.OnCtrlShiftDownAction = (Action)Delegate.Combine(this.m_TextBox.OnCtrlShiftDownAction, new Action(this.ToggleDynamicPixelPickCursor));
			this.m_TextBox.OnKeyDownAction = (Action)Delegate.Combine(this.m_TextBox.OnKeyDownAction, new Action(this.SelectTextboxInput));
			this.m_TextBox.OnTextChangedAction = (Action)Delegate.Combine(this.m_TextBox.OnTextChangedAction, new Action(this.RequestTextboxParsing));
			// Every picture box click runs IPictureBoxAdapterClick, which toggles the
			// smart-picking parameters panel.
			this.m_PictureBox.OnMouseClickAction = (Action<CuiModifierKeys>)Delegate.Combine(this.m_PictureBox.OnMouseClickAction, new Action<CuiModifierKeys>(this.IPictureBoxAdapterClick));
			this.m_TextBox.OnEnterAction = (Action)Delegate.Combine(this.m_TextBox.OnEnterAction, new Action(this.TextBox_Enter));
			this.m_TextBox.OnLeaveAction = (Action)Delegate.Combine(this.m_TextBox.OnLeaveAction, new Action(this.TextBox_Leave));
			MouseInputComponent mouseInput = new MouseInputComponent(this.m_Control, clientSupport, nextControlAction, this.m_TextBox, loaderAndUnloader, this, processTabsInEmbeddableControlGridAction);
			this.m_MouseInputProperties = mouseInput;
			this.m_MouseInput = mouseInput;
			// The same MouseInputComponent is passed twice, once for each of the two interface
			// roles it fills, so both roles share one state.
			this.m_CoordinateMouseInput = new CoordinateMouseInputComponent(mouseInput, mouseInput, this, textBox, validate, this, loaderAndUnloader, clientSupport, control);
			// This controller fills six of the roles the anchored-at-point part needs, so calls
			// from that part come back into this object.
			this.m_AnchorPointInput = new AnchoredAtPointMouseInputComponent(this, this, this, this, this, this, textBox, control, loaderAndUnloader, clientSupport, null, true);
			// Handle_ShowCursor goes first in the combined delegate, ahead of the existing
			// handlers, so this controller sees each cursor request before they do.
			this.m_MouseInput.ShowCursorAction = (Action<ICollection, IViewSupportsCursor, System.Drawing.Point, ShowCursorArgs>)Delegate.Combine(new Action<ICollection, IViewSupportsCursor, System.Drawing.Point, ShowCursorArgs>(this.Handle_ShowCursor), this.m_MouseInput.ShowCursorAction);
			this.m_MouseInput.AllowContextMenuFuncs.Add(new Func<IViewSupportsCursor, bool>(this.DontRightClickUnlessFocus));
			// The edit data keeps ConvertCoordinate as its converter, so conversions it performs
			// are routed back through this controller.
			this.m_CoordinateEditData = new CoordinateEditController.CoordinateEditData(new CoordinateEditController.CoordinateEditData.ConvertCoordinateDelegate(this.ConvertCoordinate));
			this.m_CoordinateEditData.CoordinateType = new CoordinateTypes[1];
			this.m_CoordinateEditData.CoordinateSystem = CoordSystem.eWCS;
			this.m_AngleStyle = AngleStyle.AngleTo;
			// DefineCursor runs after the angle style is set, so the first cursor is built from
			// AngleTo.
			this.DefineCursor();
			((ICoordinateEditControlInternal)this).Controller = new CoordinateEditController.GridCoordinateController(this);
			this.m_CoordinateDesignerProperties = new Brimeto.Sdk.Interfaces.UI.CoordinateDesignerProperties();
			this.m_CursorViewInternal = null;
			this.m_CoordinateEditData.ResultCoordinateSystem = null;
			this.m_MouseInput.MouseMoveInViewAction = (Action<IViewSupportsCursor, IMouseEventArgsAdapter>)Delegate.Combine(new Action<IViewSupportsCursor, IMouseEventArgsAdapter>(this.UpdateCursorView), this.m_MouseInput.MouseMoveInViewAction);
			this.m_MouseInput.MouseDownInViewAction = (Action<IViewSupportsCursor, IMouseEventArgsAdapter>)Delegate.Combine(this.m_MouseInput.MouseDownInViewAction, new Action<IViewSupportsCursor, IMouseEventArgsAdapter>(this.RaiseMouseInView));
			this.m_ResultTypeDuringSnap = default(PickerType);
			// Seeds the last pick attempt with the picker type active when the control is built.
			this.m_PickerTypeForLastPickAttempt = this.m_SmartPickingUtilities.PickType;
			this.m_AngleCursorChordPoint = Point3D.Undefined;
			this.m_CounterClockWise = true;
			this.DigitizerUpImplemented = true;
			this.RubberBoxCursorAngle = 0.0;
			this.UseVisualSnaps = true;
			// m_AnchorPointInput has to exist before this line, because the property writes
			// straight through to it.
			this.AdjustByAnchorPoint = true;
			this.SetIconImagePath();
		}

		/// <summary>
		/// Entering the text box puts the angle cursor back to the constructor's defaults (no chord
		/// point, counterclockwise, AngleTo) and rebuilds the cursor, so angle state from an
		/// earlier session does not carry over.
		/// </summary>
		private void TextBox_Enter()
		{
			this.m_AngleCursorChordPoint = Point3D.Undefined;
			this.m_CounterClockWise = true;
			this.m_AngleStyle = AngleStyle.AngleTo;
			this.DefineCursor();
		}

		private void TextBox_Leave()
		{
		}

		/// <summary>
		/// Picks an icon path from the first coordinate type, where angle and distance each have
		/// their own branch, and passes it to the icon adapter; an empty CoordinateType array would
		/// throw on the index.
		/// </summary>
		private void SetIconImagePath()
		{
			string imagePath = "";
			CoordinateTypes coordinateType = this.CoordinateType[0];
			if (coordinateType == CoordinateTypes.eAngle)
			{
				imagePath = "";
			}
			else if (coordinateType == CoordinateTypes.eDistance)
			{
				imagePath = "";
			}
			this.m_ShowHideIcon.SetImagePath(imagePath);
		}

		/// <summary>
		/// Focus is handled by the custom control implementation, which holds the text box.
		/// </summary>
		public bool Focus()
		{
			return this.m_CustomControlController.Focus();
		}

		/// <summary>
		/// While true, SetupController returns at once and keeps whatever controller is installed.
		/// </summary>
		bool ICoordinateEditControlInternal.DoNotRunSetupController { get; set; }

		/// <summary>
		/// Subscriptions are kept by the snap feedback implementation, not by this class.
		/// </summary>
		public event PrepareForValueChangedBySnapFeedbackEventHandler PrepareForValueChangedBySnapFeedback
		{
			add
			{
				this.m_ValueChangedBySnapFeedbackImplementation.PrepareForValueChangedBySnapFeedback += value;
			}
			remove
			{
				this.m_ValueChangedBySnapFeedbackImplementation.PrepareForValueChangedBySnapFeedback -= value;
			}
		}

		public event ValueChangedBySnapFeedbackEventHandler ValueChangedBySnapFeedback
		{
			add
			{
				this.m_ValueChangedBySnapFeedbackImplementation.ValueChangedBySnapFeedback += value;
			}
			remove
			{
				this.m_ValueChangedBySnapFeedbackImplementation.ValueChangedBySnapFeedback -= value;
			}
		}

		/// <summary>
		/// Replacing this object also replaces the coordinate types, the coordinate system and the
		/// converter delegate that SetupController and the controllers read.
		/// </summary>
		CoordinateEditController.CoordinateEditData ICoordinateEditControlInternal.CoordinateEditData
		{
			get
			{
				return this.m_CoordinateEditData;
			}
			set
			{
				this.m_CoordinateEditData = value;
			}
		}

		CoordinateEditController.CoordinateController ICoordinateEditControlInternal.Controller
		{
			get
			{
				return this.m_Controller;
			}
			set
			{
				this.m_Controller = value;
			}
		}

		/// <summary>
		/// Public property named like a field; its value lives in the double-underscore backing
		/// field.
		/// </summary>
		public Point3D m_AngleCursorChordPoint
		{
			get
			{
				return this.__m_AngleCursorChordPoint;
			}
			set
			{
				this.__m_AngleCursorChordPoint = value;
			}
		}

		public bool m_CounterClockWise
		{
			get
			{
				return this.__m_CounterClockWise;
			}
			set
			{
				this.__m_CounterClockWise = value;
			}
		}

		/// <summary>
		/// Stored on the anchored-at-point part, not here.
		/// </summary>
		public bool AdjustByAnchorPoint
		{
			get
			{
				return this.m_AnchorPointInput.AdjustByAnchorPoint;
			}
			set
			{
				this.m_AnchorPointInput.AdjustByAnchorPoint = value;
			}
		}

		/// <summary>
		/// This and the properties down to CursorStyle keep no state of their own; each read or
		/// write goes to the coordinate mouse input part.
		/// </summary>
		public Point3D ClickLocation
		{
			get
			{
				return this.m_CoordinateMouseInput.ClickLocation;
			}
			set
			{
				this.m_CoordinateMouseInput.ClickLocation = value;
			}
		}

		/// <summary>
		/// Read-only here; the reduced snap set comes from the coordinate mouse part.
		/// </summary>
		public SnapMode[] ReducedRunningSnaps
		{
			get
			{
				return this.m_CoordinateMouseInput.ReducedRunningSnaps;
			}
		}

		public SnapMode[] RunningSnapsOverride
		{
			get
			{
				return this.m_CoordinateMouseInput.RunningSnapsOverride;
			}
			set
			{
				this.m_CoordinateMouseInput.RunningSnapsOverride = value;
			}
		}

		public bool ReadOnly
		{
			get
			{
				return this.m_CoordinateMouseInput.ReadOnly;
			}
			set
			{
				this.m_CoordinateMouseInput.ReadOnly = value;
			}
		}

		public bool ProjectionPlaneTransform_Input
		{
			get
			{
				return this.m_CoordinateMouseInput.ProjectionPlaneTransform_Input;
			}
			set
			{
				this.m_CoordinateMouseInput.ProjectionPlaneTransform_Input = value;
			}
		}

		public bool ProjectionPlaneTransform_Output
		{
			get
			{
				return this.m_CoordinateMouseInput.ProjectionPlaneTransform_Output;
			}
			set
			{
				this.m_CoordinateMouseInput.ProjectionPlaneTransform_Output = value;
			}
		}

		public Matrix4D LockedUCS
		{
			get
			{
				return this.m_CoordinateMouseInput.LockedUCS;
			}
			set
			{
				this.m_CoordinateMouseInput.LockedUCS = value;
			}
		}

		public bool TextNeedsParsing
		{
			get
			{
				return this.m_CoordinateMouseInput.TextNeedsParsing;
			}
			set
			{
				this.m_CoordinateMouseInput.TextNeedsParsing = value;
			}
		}

		public uint SnappedToEntity
		{
			get
			{
				return this.m_CoordinateMouseInput.SnappedToEntity;
			}
			set
			{
				this.m_CoordinateMouseInput.SnappedToEntity = value;
			}
		}

		public SnapMode SnapUsed
		{
			get
			{
				return this.m_CoordinateMouseInput.SnapUsed;
			}
			set
			{
				this.m_CoordinateMouseInput.SnapUsed = value;
			}
		}

		public IViewSupportsCursor ClickWindow
		{
			get
			{
				return this.m_CoordinateMouseInput.ClickWindow;
			}
			set
			{
				this.m_CoordinateMouseInput.ClickWindow = value;
			}
		}

		public Point3D ClickCoordinate
		{
			get
			{
				return this.m_CoordinateMouseInput.ClickCoordinate;
			}
			set
			{
				this.m_CoordinateMouseInput.ClickCoordinate = value;
			}
		}

		public CursorStyle CursorStyle
		{
			get
			{
				return this.m_CoordinateMouseInput.CursorStyle;
			}
			set
			{
				this.m_CoordinateMouseInput.CursorStyle = value;
			}
		}

		/// <summary>
		/// Only a control showing the pick mouse cursor reports its own ID, so other input methods
		/// cannot be matched to a view.
		/// </summary>
		public Guid UniqueViewId
		{
			get
			{
				if (this.InputMethod != InputMethod.ShowPickMouseCursor)
				{
					return Guid.Empty;
				}
				return this.m_ID;
			}
		}

		public UseTypedInValueFuncDelegate UseTypedInValueFunc
		{
			get
			{
				return this.__UseTypedInValueFunc;
			}
			set
			{
				this.__UseTypedInValueFunc = value;
			}
		}

		public PickerType[] DefaultPickerTypes
		{
			get
			{
				return this.__DefaultPickerTypes;
			}
			set
			{
				this.__DefaultPickerTypes = value;
			}
		}

		/// <summary>
		/// ValueChanged and ErrorMessageEvent subscriptions are kept by the custom control
		/// implementation, which raises them.
		/// </summary>
		public event ValueChangedEventHandler ValueChanged
		{
			add
			{
				this.m_CustomControlController.ValueChanged += value;
			}
			remove
			{
				this.m_CustomControlController.ValueChanged -= value;
			}
		}

		public event ErrorMessageEventHandler ErrorMessageEvent
		{
			add
			{
				this.m_CustomControlController.ErrorMessageEvent += value;
			}
			remove
			{
				this.m_CustomControlController.ErrorMessageEvent -= value;
			}
		}

		/// <summary>
		/// When the entity this control refers to is created, its text is marked for reparsing only
		/// if point IDs are shown, but the serial number is cleared to 0 either way, so later
		/// events no longer match.
		/// </summary>
		private void Concordance_Created(object sender, EntityEventArgs e)
		{
			if (e.EntitySerialNumber == this.PointSerialNumber)
			{
				if (this.DisplayPointID)
				{
					this.TextNeedsParsing = true;
				}
				this.PointSerialNumber = 0U;
			}
		}

		/// <summary>
		/// Runs only with an input project and a matching serial; if the concordance still resolves
		/// that serial to a point location, the control switches to Point input, marks the text for
		/// reparsing and pushes the result back into the text box.
		/// </summary>
		private void Concordance_Deleted(object sender, EntityEventArgs e)
		{
			if (this.InputProject != null && e.EntitySerialNumber == this.PointSerialNumber)
			{
				if (((IProjectInternals)this.InputProject).Concordance.Lookup(e.EntitySerialNumber) is IPointLocation)
				{
					this.InputMethod = InputMethod.Point;
					this.TextNeedsParsing = true;
					this.SynchronizeTextBox();
				}
			}
		}

		/// <summary>
		/// Chooses the controller from the coordinate type array. m_InCoordinateInput overrides
		/// everything with SimpleCoordinateController. A single default entry gives Grid, and any
		/// other single entry, such as eAngle, gives Station. Four entries starting with
		/// ePrismaticOffsetZ give AlignmentPIs. Every other shape, including an empty array or two
		/// or three entries, gives Grid.
		/// </summary>
		private void SetupController()
		{
			if (((ICoordinateEditControlInternal)this).DoNotRunSetupController)
			{
				return;
			}
			if (this.m_InCoordinateInput)
			{
				((ICoordinateEditControlInternal)this).Controller = new CoordinateEditController.SimpleCoordinateController(this);
				return;
			}
			if (this.m_CoordinateEditData.CoordinateType.Length == 1)
			{
				if (this.m_CoordinateEditData.CoordinateType[0] == default(CoordinateTypes))
				{
					((ICoordinateEditControlInternal)this).Controller = new CoordinateEditController.GridCoordinateController(this);
					return;
				}
				((ICoordinateEditControlInternal)this).Controller = new CoordinateEditController.StationCoordinateController(this);
				return;
			}
			else
			{
				if (this.m_CoordinateEditData.CoordinateType.Length != 4)
				{
					((ICoordinateEditControlInternal)this).Controller = new CoordinateEditController.GridCoordinateController(this);
					return;
				}
				if (this.m_CoordinateEditData.CoordinateType[0] != CoordinateTypes.ePrismaticOffsetZ)
				{
					((ICoordinateEditControlInternal)this).Controller = new CoordinateEditController.GridCoordinateController(this);
					return;
				}
				((ICoordinateEditControlInternal)this).Controller = new CoordinateEditController.AlignmentPIsCoordinateController(this);
				return;
			}
		}

		public ISmartPickingUtilities SmartPickingUtilities
		{
			get
			{
				return this.m_SmartPickingUtilities;
			}
		}

		/// <summary>
		/// CreateSmartPickBox runs first, so m_SmartPickingParameters is non-null before Visible is
		/// read; the click then toggles the panel's visibility.
		/// </summary>
		private void IPictureBoxAdapterClick(CuiModifierKeys keys)
		{
			this.CreateSmartPickBox();
			if (this.m_SmartPickingParameters.Visible)
			{
				this.HidePickingParameters();
				return;
			}
			this.ShowPickingParameters();
		}

		/// <summary>
		/// A new panel is requested from the factory only when none exists or the current one is
		/// hidden. A visible panel is reused, so StorePickerTypeAndFocus is never added to it
		/// twice. The factory must not return null.
		/// </summary>
		private void CreateSmartPickBox()
		{
			if (this.m_SmartPickingParameters == null || !this.m_SmartPickingParameters.Visible)
			{
				this.m_SmartPickingParameters = this.m_SmartPickingParametersFunc();
				this.m_SmartPickingParameters.ComboModeChangedAction = (Action)Delegate.Combine(this.m_SmartPickingParameters.ComboModeChangedAction, new Action(this.StorePickerTypeAndFocus));
			}
		}

		/// <summary>
		/// May be null; the constructor then uses this controller as the custom control's owner.
		/// </summary>
		private readonly object m_Control;

		private readonly IShowHideMyIcon m_ShowHideIcon;

		/// <summary>
		/// Holds the control's name, its value and error events, and its focus handling.
		/// </summary>
		private readonly ICustomControl m_CustomControlController;

		private readonly IAllowAnchorPointInput m_AnchorPointInput;

		private readonly IAllowCoordinateMouseInput m_CoordinateMouseInput;

		private readonly IAllowMouseInput m_MouseInput;

		private readonly ITextBoxAdapter m_TextBox;

		/// <summary>
		/// Refers to the same text box adapter as m_TextBox, seen through its focus interface.
		/// </summary>
		private readonly IFocusable m_Focusable;

		private readonly Subject<ISimpleCursor[]> m_CursorsSubject;

		private readonly IMouseInputProperties m_MouseInputProperties;

		private readonly ValueChangedBySnapFeedbackImplementation m_ValueChangedBySnapFeedbackImplementation;

		private readonly IPictureBoxAdapter m_PictureBox;

		/// <summary>
		/// Null until the first picture box click, then replaced each time the panel is reopened
		/// after being hidden.
		/// </summary>
		private ISmartPickingParameters m_SmartPickingParameters;

		private readonly Func<ISmartPickingParameters> m_SmartPickingParametersFunc;

		private readonly IClientSupport m_ClientSupport;

		private readonly ISmartPickingUtilities m_SmartPickingUtilities;

		private readonly IInputSettings m_InputSettings;

		private readonly ISinglePointCalculator m_SinglePointCalculator;

		private readonly Func<double[], ICoordinateSystemDefinition, IProject, bool> m_ModifySnappedPointFunc;

		private readonly Func<ICoordinate, CoordType, IProject, IResultCoordinate> m_ConvertCoordinateFunc;

		/// <summary>
		/// Protected so derived types and the nested controllers can reach the coordinate types and
		/// system.
		/// </summary>
		protected CoordinateEditController.CoordinateEditData m_CoordinateEditData;

		/// <summary>
		/// Replaced by SetupController whenever the coordinate types or the input mode pick a
		/// different strategy.
		/// </summary>
		private CoordinateEditController.CoordinateController m_Controller;

		private IViewSupportsCursor m_CursorViewInternal;

		private Brimeto.Sdk.Interfaces.UI.CoordinateDesignerProperties m_CoordinateDesignerProperties;

		private Point3D __m_AngleCursorChordPoint;

		private bool __m_CounterClockWise;

		private AngleStyle m_AngleStyle;

		/// <summary>
		/// When set, SetupController installs SimpleCoordinateController whatever the coordinate
		/// types are.
		/// </summary>
		private bool m_InCoordinateInput;

		private bool m_UpdatingText;

		private Guid m_ID;

		private ISelectPixelWithPick m_VectorGraphicsLibraryHelper;

		private Point3D m_SelectPixelReturnPoint;

		private ICollection m_SnappedGraphics;

		private PickerType m_ResultTypeDuringSnap;

		/// <summary>
		/// Starts as the utilities' pick type at construction.
		/// </summary>
		private PickerType m_PickerTypeForLastPickAttempt;

		private UseTypedInValueFuncDelegate __UseTypedInValueFunc;

		private PickerType[] __DefaultPickerTypes;

		private double m_RubberBoxCursorFace;

		private IViewSupportsCursor m_CurrentCursorView;

		private MouseInViewEventHandler m_MouseMoveInViewFromAtPointFunc;

		private MouseInViewEventHandler m_MouseMoveInViewToAtPointFunc;

		/// <summary>
		/// Holds either the caller's tooltip or the resource default.
		/// </summary>
		private readonly string m_ToolTip;

		private SelectedPointEventHandler m_AnchorPointSelectedEventHandler1;

		private Func<Matrix4D, IProject, InputMethod, Matrix4D> m_AnchoredAtPointUCSRetrieverFunc;

		private bool m_ResetSmartPickSelectedComboBox;

		private Point3D m_ModifySnappedPoint;

		private bool m_GetModifyPickResult;

		private bool m_SimpleInputSnap;
	}
}
