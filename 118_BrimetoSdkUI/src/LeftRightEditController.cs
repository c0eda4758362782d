/*
 * Drives a left/right picker backed by a combo box adapter, keeping one Side value in step with
 * the combo box selection and with points picked in a drawing view. The constructor builds a
 * custom-control core, then a mouse input component, a coordinate mouse input component and an
 * anchored-at-alignment component, each taking the ones built before it. Most public members hold
 * no state and forward to one of these components. The side field changes only through the Side
 * setter, which the combo box handlers and OnFoundPoint both call; the setter updates the
 * selection and raises ValueChanged through the custom-control core. A cursor handler added to the
 * mouse component chooses cursors from the view's coordinate system and the station provider, and
 * two nested classes supply the per-side data items and a do-nothing text box adapter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Brimeto.CoreX.Rendering;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Implementation;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls.MenuItems;
using Brimeto.Vce.UI.Strings;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This class takes a <see cref="IComboBoxAdapter"/> interface and uses it to
    /// go left or right.
    /// </summary>
    public class LeftRightEditController : ILeftRightEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, ICustomControl, ISupportAnchoredAtAlignmentInput, IMouseInputProperties, IUseVisualSnaps, IAllowMouseInput, ISupportMouseInput, IAllowAnchoredAtAlignmentMouseInput, IEmbeddableControl, ISupportCoordinateMouseInput, ISupportTextBoxInput, IHaveAStationProvider
    {
        /// <summary>
        /// Exposed through StationProvider; the cursor handler tests this value to choose between
        /// the crosshair and the not-allowed cursor in station/offset views.
        /// </summary>
        private IStationComputation stationProvider;
        /// <summary>
        /// Gets one Left item and one Right item in the constructor. Every side lookup in this
        /// class searches these items, so a side of None matches no item and clears the selection.
        /// </summary>
        private readonly IComboBoxAdapter combobox;
        /// <summary>
        /// Custom-control core that owns ValueChanged, ErrorMessageEvent, status messages, focus
        /// and InputMethod. The Side setter raises its value changes through this object.
        /// </summary>
        private readonly ICustomControl CustomController;
        /// <summary>
        /// This field and mouseInputProperties hold the same MouseInputComponent instance, seen
        /// through two interfaces.
        /// </summary>
        private readonly IAllowMouseInput allowMouseInput;
        private readonly IMouseInputProperties mouseInputProperties;
        /// <summary>
        /// Built last in the constructor from the other components. It supplies the cursor objects,
        /// the pick aperture flag, the anchor-point lookups and the StationProviderChanged event.
        /// </summary>
        private readonly IAllowAnchoredAtAlignmentMouseInput allowAnchoredAtAlignmentMouseInput;
        private readonly IFocusable focusable;
        private readonly IClientSupport clientSupportObject;
        /// <summary>
        /// Coordinate mouse input component built over the mouse component. It receives a
        /// NullTextBoxAdapter because the picker has no text box of its own.
        /// </summary>
        private readonly IAllowCoordinateMouseInput allowCoordinateMouseInput;
        /// <summary>
        /// Current side; written only by the Side setter.
        /// </summary>
        private Side side;
        /// <summary>
        /// Stored only for the SnappedPoint property.
        /// </summary>
        private Point3D snappedPoint;
        /// <summary>
        /// Stored only for the ToolTipFunc property; the tooltip text handed to the custom-control
        /// core comes from GetToolTip instead.
        /// </summary>
        private Func<ICommandControlsService, IUIElementAdapter> toolTipFunc;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="focusable">the focusable interface for the UI system</param>
        /// <param name="statusDisplay">The Status Display</param>
        /// <param name="nextControlAction">Delegate fired when transference to next control.</param>
        /// <param name="clientSupport"> Client SDK and Vce services</param>
        public LeftRightEditController(
            object control,
            IComboBoxAdapter comboBox,
            IFocusable focusable,
            IDisplayStatus statusDisplay,
            Action nextControlAction,
            IHandleLoadedAndUnloaded handleLoadedAndUnloaded,
            IValidate validate,
            IClientSupport clientSupport)
        {
            // Fields are assigned in build order, because each component takes the ones created
            // before it.
            this.focusable = focusable;
            clientSupportObject = clientSupport;
            combobox = comboBox;
            // Built first because the coordinate and anchored components both take it. When no
            // control object is given, the controller itself is registered as the control.
            CustomController = new CustomControlControllerImplementation(
                control ?? this,
                ControllerStrings.Brimeto_Vce_UI_Controls_LeftRightEdit_Name,
                GetToolTip,
                focusable,
                statusDisplay);

            // One instance serves both as the mouse input and as its property interface, and is
            // stored in the two fields below.
            var mouseInputComponent = new MouseInputComponent(
                control,
                clientSupport,
                nextControlAction,
                this.focusable,
                handleLoadedAndUnloaded,
                this,
                null);
            allowMouseInput = mouseInputComponent;
            mouseInputProperties = mouseInputComponent;

            // Needs both mouse component fields already assigned. It gets a NullTextBoxAdapter
            // where it expects a text box.
            allowCoordinateMouseInput = new CoordinateMouseInputComponent(
                allowMouseInput,
                mouseInputProperties,
                this,
                new NullTextBoxAdapter(),
                validate,
                CustomController,
                handleLoadedAndUnloaded,
                clientSupport,
                control);

            // Built after the coordinate component because it takes that component. This
            // controller is passed for three of its parameters.
            allowAnchoredAtAlignmentMouseInput = new AnchoredAtAlignmentMouseInputComponent(
                focusable,
                CustomController,
                allowMouseInput,
                mouseInputProperties,
                allowCoordinateMouseInput,
                this,
                this,
                this,
                handleLoadedAndUnloaded,
                clientSupport,
                control);

            // Must follow the assignment of allowMouseInput, because the handler is added to that
            // object's ShowCursorAction and a null field would throw NullReferenceException.
            fixEventHandlers();

            // Items go in before Side is assigned, so the setter's lookup has something to search.
            combobox.Items.Add(new LeftRightEditData(Brimeto.Vce.Geometry.Side.Left));
            combobox.Items.Add(new LeftRightEditData(Brimeto.Vce.Geometry.Side.Right));

            // Starts with no side. If None equals the field's default value, the setter returns at
            // once. Otherwise it finds no matching item, sets the selection to null and raises
            // ValueChanged.
            Side = Brimeto.Vce.Geometry.Side.None;

            // Handlers are attached last, so the setup above is not routed back through them.
            combobox.ComboBoxDropDownClosedAction += OnComboBoxDropDownClosedAction;
            combobox.OnSelectedIndexChangedAction += OnSelectionIndexChanged;
        }

        public IStationComputation StationProvider
        {
            get { return stationProvider; }

            set
            {
                // Raises StationProviderChanged through the anchored component on every
                // assignment, even when the same provider is set again.
                stationProvider = value; FireStationProviderChanged();
            }
        }

        public IPolyseg BaseLine2
        {
            // Always reads null, and assignments are discarded.
            get { return null; }
            set {}
        }

        #region UI.CoordinateMouseInputComponent.FixEventHandlers

        /// <summary>
        /// Adds our cursor handling to the ShowCursorAction of the mouse input.
        /// </summary>
        private void fixEventHandlers()
        {
            // The lambda is combined with any delegate already on the mouse component, so it runs
            // after handlers added earlier and yields to any of them that set args.Handled.
            this.allowMouseInput.ShowCursorAction += (viewCollection, messagingView, mousePosition, args) =>
                {
                    // An earlier handler already chose the cursor, so this one changes nothing.
                    if (args.Handled)
                    {
                        return;
                    }

                    // Resets to the standard cursor first. The branches below may replace it or
                    // push extra cursors, and a view that matches no branch keeps this cursor with
                    // the event left unhandled.
                    messagingView.HostCursor = ViewCursorType.Standard;

                    // These direct casts throw InvalidCastException if the view is not an
                    // IRenderedModel or its container is not an ISpacialContainer.
                    var cs = ((ISpacialContainer)((IRenderedModel)messagingView).ViewContainer).CoordinateSystemDefinition;

                    // This branch shows the pick cursor only when no station provider is set. It
                    // does not set args.Handled, so later handlers still run.
                    if (cs.ContainerSerial == 4)
                    {
                        if (StationProvider == null)
                        {
                            clientSupportObject.GestureDispatcher.PushVisibleCursor(
                                PickCursor.Show(viewCollection, messagingView, mousePosition));
                            OnShowGdiCursor(viewCollection, messagingView, mousePosition);
                        }
                    }
                    else if (cs.X == Brimeto.Vce.Interfaces.Units.CoordinateType.Station && cs.Y == Brimeto.Vce.Interfaces.Units.CoordinateType.Offset)
                    {
                        // Reached for views whose axes are station and offset. A snap-in provider
                        // must match the view's container serial to get the crosshair. Any other
                        // provider, including null, gets the crosshair unconditionally.
                        if (StationProvider is ISnapIn)
                        {
                            // Example: a provider with serial 7 over a view whose container serial
                            // is 7 shows the crosshair. Over a container serial of 8, the host
                            // cursor becomes NotAllowed, yet the GDI cursor below still shows and
                            // the event is still marked handled.
                            if (((ISnapIn) StationProvider).SerialNumber == cs.ContainerSerial)
                            {
                                clientSupportObject.GestureDispatcher.PushVisibleCursor(
                                    CrossHarCursor.Show(viewCollection, messagingView, mousePosition));

                                // The pick cursor is pushed on top of the crosshair only while the
                                // anchored component reports the pick aperture as enabled.
                                if (PickApertureEnabled)
                                {
                                    clientSupportObject.GestureDispatcher.PushVisibleCursor(
                                        PickCursor.Show(viewCollection, messagingView, mousePosition));
                                }
                            }
                            else
                            {
                                messagingView.HostCursor = ViewCursorType.NotAllowed;
                            }
                        }
                        else
                        {
                            clientSupportObject.GestureDispatcher.PushVisibleCursor(
                                CrossHarCursor.Show(viewCollection, messagingView, mousePosition));

                            if (PickApertureEnabled)
                            {
                                clientSupportObject.GestureDispatcher.PushVisibleCursor(
                                    PickCursor.Show(viewCollection, messagingView, mousePosition));
                            }
                        }

                        // Runs for every station/offset view, including the NotAllowed case. The
                        // event is then marked handled, so later handlers return early.
                        OnShowGdiCursor(viewCollection, messagingView, mousePosition);
                        args.Handled = true;
                    }
                };
        }

        #endregion UI.CoordinateMouseInputComponent.FixEventHandlers

        #region UI.LeftRightEditController.OnFoundPoint

        /// <summary>
        /// Sets the combobox selection based on offset.
        /// </summary>
        public void OnFoundPoint(Point3D point,
                                 double distance,
                                 double offset)
        {
            // A positive offset means Right. Zero, negative and NaN offsets all mean Left, so this
            // never yields None. Example: offset 2.5 gives Right, while 0.0 and -1.2 give Left.
            // Point and distance are ignored.
            Side = offset > 0.0 ? Brimeto.Vce.Geometry.Side.Right : Brimeto.Vce.Geometry.Side.Left;
        }

        #endregion UI.LeftRightEditController.OnFoundPoint

        #region UI.LeftRightEditController.DoTextBoxActions

        /// <summary>
        /// Does nothing, since the Text Box is not part of this control.
        /// </summary>
        public void UpdateDisplay()
        {
        }

        /// <summary>
        /// Not needed in LeftRightEditController
        /// </summary>
        public void DefineCursor()
        {
        }

        /// <summary>
        /// Returns false since this is not a text box.
        /// </summary>
        public bool IsParser
        {
            get { return false; }
        }

        /// <summary>
        /// Does nothing, since the Text Box is not part of this control.
        /// </summary>
        public void ParseText()
        {
        }

        #endregion UI.LeftRightEditController.DoTextBoxActions

        #region UI.LeftRightEditController.Properties

        /// <summary>
        /// Direction state.
        /// </summary>
        public Side Side
        {
            get
            {
                return side;
            }
            set
            {
                // The equality check stops repeat assignments from raising ValueChanged again,
                // such as a selection handler writing back the side it just received.
                if (Equals(value, side))
                {
                    return;
                }
                side = value;
                // Only Left and Right items exist, so FirstOrDefault returns null for None and the
                // selection is cleared.
                combobox.SelectedItem = combobox.Items.Cast<LeftRightEditData>().FirstOrDefault(item => item.Side == value);
                // Raised only after both the field and the selection are updated. It carries the
                // custom-control core's current InputMethod.
                OnValueChanged(new ValueChangedEventArgs(InputMethod));
            }
        }

        public bool Focused
        {
            // Read from the focusable passed to the constructor, not from the combo box.
            get { return focusable.Focused; }
        }

        /// <summary>
        /// Handed to the custom-control core in the constructor as its tooltip text source.
        /// </summary>
        private string GetToolTip()
        {
            return ControllerStrings.Brimeto_Vce_UI_Controls_LeftRightEdit_ToolTip;
        }

        #endregion UI.LeftRightEditController.Properties

        #region UI.LeftRightEditController.Embedding and EditData

        /// <summary>
        /// Image won't be needed for LeftRightController...
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRasterBitmap Image { get { return null; } }

        /// <summary>
        /// ImageHAlign button won't be needed for LeftRightEditController...
        /// </summary>
        public ImageHAlign ImageHAlign { get { return ImageHAlign.Left; } }

        /// <summary>
        /// Returns the selected Item modified with current text.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEmbeddableControlEditData EditData
        {
            // Returns the selected item itself, not a copy, or null when nothing is selected.
            // Data, below, returns a copy instead.
            get { return (LeftRightEditData)combobox.SelectedItem; }
        }

        /// <summary>
        /// Data for embedding
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEmbeddableControlEditData Data
        {
            get
            {
                // With no selection, a fresh data object with the default side is returned rather
                // than null, so Text can always read from it.
                if (combobox.SelectedItem == null)
                {
                    return new LeftRightEditData();
                }

                // Returns a clone, so changes made by the caller do not reach the item held by the
                // combo box.
                return (IEmbeddableControlEditData)((LeftRightEditData)combobox.SelectedItem).Clone();
            }
            // Only the combo box selection is written here, and values of other types are ignored.
            // The side field and ValueChanged follow only if a selection handler runs. A None side
            // clears the selection, which the index-changed handler skips.
            set
            {
                // Selects the item of the same side as the given data.
                if (value is LeftRightEditData data)
                    combobox.SelectedItem = combobox.Items.Cast<LeftRightEditData>().FirstOrDefault(item => item.Side == data.Side);
            }
        }

        #endregion UI.LeftRightEditController.Embedding and EditData

        #region UI.ICoordinateMouseInput_Delegation

        /// <summary>
        /// ICoordinateMouseInput Interface Implementation
        /// </summary>
        public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform)
        {
            // Forwards to the coordinate component, like every member in this region.
            return allowCoordinateMouseInput.WindowToWorldSpaceTransform(value, untransform);
        }

        /// <summary>
        /// ICoordinateMouseInput Interface Implementation
        /// </summary>
        public Vector3D WindowToWorldSpaceTransform(Vector3D vec, bool v, Matrix4D matrix)
        {
            return allowCoordinateMouseInput.WindowToWorldSpaceTransform(vec, v, matrix);
        }

        /// <summary>
        /// ICoordinateMouseInput Interface Implementation
        /// </summary>
        public void SynchronizeTextBox()
        {
            allowCoordinateMouseInput.SynchronizeTextBox();
        }

        /// <summary>
        /// Internal implicit
        /// </summary>
        public void OnValueChangedBySnapFeedback(ValueChangedBySnapFeedbackEventArgs e)
        {
            allowCoordinateMouseInput.OnValueChangedBySnapFeedback(e);
        }

        /// <summary>
        /// Internal implicit
        /// </summary>
        public void SelectAll()
        {
            allowCoordinateMouseInput.SelectAll();
        }

        /// <summary>
        /// Internal implicit
        /// </summary>
        public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform, Matrix4D matrix)
        {
            return allowCoordinateMouseInput.WindowToWorldSpaceTransform(value, untransform, matrix);
        }

        public void SetViewUcsCheckCallback(IHaveUcs entity, IProjectInternals project)
        {
            allowCoordinateMouseInput.SetViewUcsCheckCallback(entity, project);
        }

        /// <summary>
        /// The properties from here to the region end hold no state of their own; each read and
        /// write goes to the coordinate component.
        /// </summary>
        public CursorStyle CursorStyle
        {
            get { return allowCoordinateMouseInput.CursorStyle; }
            set { allowCoordinateMouseInput.CursorStyle = value; }
        }

        public Point3D ClickCoordinate
        {
            get { return allowCoordinateMouseInput.ClickCoordinate; }
            set { allowCoordinateMouseInput.ClickCoordinate = value; }
        }

        public IViewSupportsCursor ClickWindow
        {
            get { return allowCoordinateMouseInput.ClickWindow; }
            set { allowCoordinateMouseInput.ClickWindow = value; }
        }

        public SnapMode SnapUsed
        {
            get { return allowCoordinateMouseInput.SnapUsed; }
            set { allowCoordinateMouseInput.SnapUsed = value; }
        }

        public uint SnappedToEntity
        {
            get { return allowCoordinateMouseInput.SnappedToEntity; }
            set { allowCoordinateMouseInput.SnappedToEntity = value; }
        }

        public bool TextNeedsParsing
        {
            get { return allowCoordinateMouseInput.TextNeedsParsing; }
            set { allowCoordinateMouseInput.TextNeedsParsing = value; }
        }

        public Matrix4D LockedUCS
        {
            get { return allowCoordinateMouseInput.LockedUCS; }
            set { allowCoordinateMouseInput.LockedUCS = value; }
        }

        public bool ProjectionPlaneTransform_Output
        {
            get { return allowCoordinateMouseInput.ProjectionPlaneTransform_Output; }
            set { allowCoordinateMouseInput.ProjectionPlaneTransform_Output = value; }
        }

        public bool ProjectionPlaneTransform_Input
        {
            get { return allowCoordinateMouseInput.ProjectionPlaneTransform_Input; }
            set { allowCoordinateMouseInput.ProjectionPlaneTransform_Input = value; }
        }

        #endregion UI.ICoordinateMouseInput_Delegation

        /// <summary>
        /// delegation implementation of IAllowTextBoxInput
        /// </summary>
        [DefaultValue(false)]
        public bool ReadOnly
        {
            // Maps straight to the combo box's read-only flag, not to the coordinate component.
            get { return combobox.IsReadOnly; }
            set
            {
                combobox.IsReadOnly = value;
            }
        }

        /// <summary>
        /// delegation implementation
        /// </summary>
        public SnapMode[] RunningSnapsOverride
        {
            // Snap overrides and the other members down to ClientAreaText are forwarded to the
            // coordinate component.
            get { return allowCoordinateMouseInput.RunningSnapsOverride; }
            set { allowCoordinateMouseInput.RunningSnapsOverride = value; }
        }

        /// <summary>
        /// delegation implementation
        /// </summary>
        public SnapMode[] ReducedRunningSnaps => allowCoordinateMouseInput.ReducedRunningSnaps;

        /// <summary>
        /// delegation implementation
        /// </summary>
        public Point3D ClickLocation
        {
            get { return allowCoordinateMouseInput.ClickLocation; }
            set { allowCoordinateMouseInput.ClickLocation = value; }
        }

        /// <summary>
        /// delegation implementation
        /// </summary>
        public SnappingFilterFuncDelegate SnappingFilterFunc
        {
            get { return allowCoordinateMouseInput.SnappingFilterFunc; }
            set { allowCoordinateMouseInput.SnappingFilterFunc = value; }
        }

        public bool AllowEnterAsInputKey
        {
            get { return allowCoordinateMouseInput.AllowEnterAsInputKey; }
            set { allowCoordinateMouseInput.AllowEnterAsInputKey = value; }
        }

        /// <summary>
        /// Sets the ClientAreaText of the text box.
        /// </summary>
        public string ClientAreaText
        {
            get
            {
                // Forwarded to the coordinate component, whose text box is the do-nothing adapter,
                // not the combo box.
                return allowCoordinateMouseInput.ClientAreaText;
            }
            set
            {
                allowCoordinateMouseInput.ClientAreaText = value;
            }
        }

        [Description("The text contained in the control."), Category("Appearance")]
        [Browsable(false)]
        [DefaultValue("")]
        public string Text
        {
            get
            {
                // Derived from Data, which is a fresh data object when nothing is selected and a
                // copy of the selected item otherwise. The text is that object's AlternativeText.
                return ((IEmbeddableControlBehaviorData)Data).AlternativeText;
            }

            // Assignments are discarded; the text changes only through the data items.
            set
            {
            }
        }

        /// <summary>
        /// ILeftRightEditControl interface
        /// </summary>
        public IEmbeddableControlEditData CreateNewEditData()
        {
            // The new object has the default side and no link to the combo box. It affects the
            // selection only when assigned back through Data.
            return new LeftRightEditData();
        }

        public bool Focus()
        {
            // Focus goes through the custom-control core, which was given the same focusable
            // object.
            return CustomController.Focus();
        }

        public void OnValueChanged(ValueChangedEventArgs e)
        {
            // Called by the Side setter. It raises ValueChanged on the custom-control core, which
            // is where this class's ValueChanged event stores its subscribers.
            CustomController.OnValueChanged(e);
        }

        public string GetFormattedValue()
        {
            // Reads the Side property, not the combo box selection. Any value other than Left or
            // Right, None included, formats as the None string.
            if (Side == Brimeto.Vce.Geometry.Side.Left)
            {
                return StringTable.LeftRightEditController_Left;
            }

            if (Side == Brimeto.Vce.Geometry.Side.Right)
            {
                return StringTable.LeftRightEditController_Right;
            }

            return StringTable.LeftRightEditController_None;
        }

        public string IconToolTip => CustomController.IconToolTip;

        /// <summary>
        /// Also supplies the InputMethod carried by each ValueChanged event raised from the Side
        /// setter.
        /// </summary>
        public InputMethod InputMethod
        {
            get { return CustomController.InputMethod; }
            set
            {
                CustomController.InputMethod = value;
            }
        }

        public string StatusMessage
        {
            get { return CustomController.StatusMessage; }
            set { CustomController.StatusMessage = value; }
        }

        public string StatusWarningMessage
        {
            get { return CustomController.StatusWarningMessage; }
            set { CustomController.StatusWarningMessage = value; }
        }

        public bool IsValid => CustomController.IsValid;

        public event ValueChangedEventHandler ValueChanged
        {
            // Subscribers are stored on the custom-control core, so they receive every event it
            // raises, including those raised from OnValueChanged.
            add { this.CustomController.ValueChanged += value; }
            remove { this.CustomController.ValueChanged -= value; }
        }

        public event ErrorMessageEventHandler ErrorMessageEvent
        {
            add { this.CustomController.ErrorMessageEvent += value; }
            remove { this.CustomController.ErrorMessageEvent -= value; }
        }

        /// <summary>
        /// Data for LeftRightEditController
        /// </summary>
        public class LeftRightEditData : EmbeddableControlEditDataBase
        {
            /// <summary>
            /// Holds the side. Constructors that take a side store it unchecked, while the Side
            /// setter folds anything but Left or Right to None.
            /// </summary>
            private Side side;

            /// <summary>
            /// Leaves the side at the enum's default value.
            /// </summary>
            public LeftRightEditData()
            {
            }

            /// <summary>
            /// Used by the Clone overloads to copy every base field together with the side.
            /// </summary>
            public LeftRightEditData(Side lrSide, string AlternativeText, bool ShowAlternativeText, bool IsUnusedEditor, string StatusMessage, StatusMessageType StatusMessageType, string InvalidText, bool IsValueSet)
                : base(AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet)
            {
                side = lrSide;
            }

            /// <summary>
            /// Constructor for a given side.
            /// </summary>
            public LeftRightEditData(Side LRSide)
            {
                // Stores the given side directly, bypassing the Side setter's normalization. The
                // controller calls it only with Left and Right.
                side = LRSide;
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            public LeftRightEditData(string AlternativeText, bool ShowAlternativeText)
            {
                // The side stays at its default; only the two base text fields are set.
                this.AlternativeText = AlternativeText;
                this.ShowAlternativeText = ShowAlternativeText;
            }

            /// <summary>
            /// Passes the unused-editor flag to the base; the side stays at its default.
            /// </summary>
            public LeftRightEditData(bool IsUnusedEditor): base(IsUnusedEditor)
            {
            }

            public override object Data
            {
                get
                {
                    // Gives the base class generic access to the side as a boxed value.
                    return side;
                }

                set
                {
                    // Unboxes straight to Side without the normalization the Side setter applies;
                    // a null value throws.
                    side = (Side)value;
                }
            }

            public Side Side
            {
                get
                {
                    return side;
                }

                set
                {
                    // Example: Left and Right are kept as given, while None or any other enum
                    // value becomes None.
                    switch (value)
                    {
                        case Side.Left:
                        case Side.Right:
                            side = value;
                            break;
                        default:
                            side = Side.None;
                            break;
                    }
                }
            }

            public override object Clone()
            {
                // Copies IsReadOnly through an object initializer after construction; none of the
                // other Clone overloads copy it.
                return new LeftRightEditData(Side, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet)
                {
                    IsReadOnly = IsReadOnly
                };
            }

            public object Clone(Side lrSide)
            {
                // Copies every constructor field but puts lrSide in place of the current side.
                return new LeftRightEditData(
                    lrSide,
                    AlternativeText,
                    ShowAlternativeText,
                    IsUnusedEditor,
                    StatusMessage,
                    StatusMessageType,
                    InvalidText,
                    IsValueSet);
            }

            /// <param name="ShowAlternativeText"> an additional show parameter </param>
            public object Clone(
                Side lrSide,
                bool ShowAlternativeText)
            {
                // Same as the previous overload, but ShowAlternativeText is replaced as well.
                return new LeftRightEditData(
                    lrSide,
                    AlternativeText,
                    ShowAlternativeText,
                    IsUnusedEditor,
                    StatusMessage,
                    StatusMessageType,
                    InvalidText,
                    IsValueSet);
            }

            public object Clone(
                string AlternativeText,
                bool ShowAlternativeText)
            {
                // Keeps the side but replaces both text fields.
                return new LeftRightEditData(
                    Side,
                    AlternativeText,
                    ShowAlternativeText,
                    IsUnusedEditor,
                    StatusMessage,
                    StatusMessageType,
                    InvalidText,
                    IsValueSet);
            }

            public object Clone(bool IsUnusedEditor)
            {
                // Keeps everything except the unused-editor flag, which is replaced.
                return new LeftRightEditData(
                    Side,
                    AlternativeText,
                    ShowAlternativeText,
                    IsUnusedEditor,
                    StatusMessage,
                    StatusMessageType,
                    InvalidText,
                    IsValueSet);
            }

            public override string ToString()
            {
                // Left and Right map to their display strings; None and any other value give an
                // empty string.
                if (side == Side.Left) return ControllerStrings.Brimeto_Vce_UI_Controls_LeftRight_Left;
                return side == Side.Right ? ControllerStrings.Brimeto_Vce_UI_Controls_LeftRight_Right : string.Empty;
            }

            /// <summary>
            /// Same text as ToString.
            /// </summary>
            public string Name => ToString();
        }

        /// <summary>
        /// Text box stand-in, since the Text Box is not part of this control.
        /// </summary>
        private class NullTextBoxAdapter : ITextBoxAdapter, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable
        {
            /// <summary>
            /// Every method here does nothing and every property just stores what it is given, so
            /// the coordinate component can attach text box callbacks without any text box
            /// existing.
            /// </summary>
            public void Clear()
            {
            }

            public Func<bool> OnKeyUpAction { get; set; }

            public Func<CuiKey, bool> OnKeyDownFunc { get; set; }

            public Func<CuiKey, bool> OnKeyUpFunc { get; set; }

            public void SelectAll()
            {
            }

            public void SetBackColorToControlDefault()
            {
            }

            /// <summary>
            /// A get-only auto property that is never assigned, so it always reads null.
            /// </summary>
            public IDoTextBoxActions TextBoxActions { get; }

            public bool ReadOnly { get; set; }

            public string Text { get; set; }

            public Color BackColor { get; set; }

            public Action OnLeaveAction { get; set; }

            public Action OnEnterAction { get; set; }

            public Action OnTextChangedAction { get; set; }

            public Action OnKeyDownAction { get; set; }

            public Func<bool> OnDeleteKeyDownAction { get; set; }

            public Func<bool> OnTabKeyDownAction { get; set; }

            public Func<bool> OnSpaceBarPressed { get; set; }

            public Func<bool> OnPreviewEnterKeyPressed { get; set; }

            public Action OnPreviewCtrlPeriodPressed { get; set; }

            public Action OnCtrlShiftDownAction { get; set; }

            public Action OnCtrlUpArrowPressedAction { get; set; }

            public Action OnCtrlDownArrowPressedAction { get; set; }

            public Action OnEnterKeyPressedAction { get; set; }

            public Func<bool> OnUpArrowPressedAction { get; set; }

            public Func<bool> OnDownArrowPressedAction { get; set; }

            public Func<bool> OnDeleteKeyUpAction { get; set; }

            public Func<bool> OnTabKeyUpAction { get; set; }

            public string Name { get; set; }

            public object Tag { get; set; }

            public CuiVisibility Visibility { get; set; }

            public CuiHeight Height { get; set; }

            public CuiWidth Width { get; set; }

            public bool IsEnabled { get; set; }

            public Action<IUIElementAdapter> OnIsVisibleChangedAction { get; set; }

            public Func<MenuItemController> ContextMenuFunc { get; set; }

            public bool Focus()
            {
                // Refuses focus. Focused is a get-only auto property that always reads false, so
                // this adapter never reports focus.
                return false;
            }

            public bool Focused { get; }

            public Action OnGotFocusAction { get; set; }

            public Action OnLostFocusAction { get; set; }

            public Action LoadedAction { get; set; }

            public Action UnloadedAction { get; set; }

            public CuiMarginConfig MarginConfig { get; set; }

            public Action<CuiModifierKeys> OnMouseDownAction { get; set; }

            public Action OnMouseEnterAction { get; set; }

            public Action OnMouseLeaveAction { get; set; }

            public Action<CuiModifierKeys> OnMouseClickAction { get; set; }

            public Action<CuiModifierKeys> OnMouseDoubleClickAction { get; set; }

            public Action<Point> OnMouseMoveAction { get; set; }

            public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc { get; set; }

            public Action<(double, double)> OnSizeChangedAction { get; set; }

            public double MinWidth { get; set; }

            public double MinHeight { get; set; }

            public Func<(string, object, CuiDragDropEffects)> GetDragDataFunc { get; set; }
        }

        #region UI.LeftRightEditController.MouseInputDelegation

        /// <summary>
        /// Members in this region keep no state; each forwards to the mouse input component.
        /// </summary>
        public IObservable<IProject> InputProjectObservable => this.allowMouseInput.InputProjectObservable;

        public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs => this.allowMouseInput.AllowContextMenuFuncs;

        public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs => this.allowMouseInput.AllowMouseInputFuncs;

        /// <summary>
        /// Exposes the same delegate that the constructor's cursor handler was combined into.
        /// </summary>
        public Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction
        {
            get { return allowMouseInput.ShowCursorAction; }
            set { allowMouseInput.ShowCursorAction = value; }
        }

        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction
        {
            get { return allowMouseInput.MouseMoveInViewAction; }
            set { allowMouseInput.MouseMoveInViewAction = value; }
        }

        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction
        {
            get { return allowMouseInput.MouseDownInViewAction; }
            set { allowMouseInput.MouseDownInViewAction = value; }
        }

        public void DoAutomaticTab()
        {
            // Forwarded; the mouse component received the nextControlAction delegate in the
            // constructor.
            allowMouseInput.DoAutomaticTab();
        }

        public void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
        {
            // The cursor handler calls this after pushing its cursors in the station/offset branch
            // and in the no-provider branch.
            allowMouseInput.OnShowGdiCursor(viewCollection, messagingView, mousePosition);
        }

        public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            allowMouseInput.OnMouseMoveInViewEvent(sendingView, e);
        }

        public ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            // Picking goes through the mouse component; this class adds no filtering of its own.
            return allowMouseInput.UserFilteredPick(sendingView, pickLocation);
        }

        public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return allowMouseInput.ComputePickAperture(sendingView, pickLocation);
        }

        /// <summary>
        /// calls passthrough to default impl.
        /// </summary>
        public ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return allowMouseInput.UnFilteredPick(sendingView, pickLocation);
        }

        /// <summary>
        /// calls passthrough to default impl.
        /// </summary>
        public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return allowMouseInput.UnFilteredComponentPick(sendingView, pickLocation);
        }

        #endregion UI.LeftRightEditController.MouseInputDelegation

        #region UI.LeftRightEditController.AnchoredAtAlignmentDelegation

        public double PolysegExtend
        {
            // Forwarded to the anchored component, like the rest of this region.
            get { return this.allowAnchoredAtAlignmentMouseInput.PolysegExtend; }
            set { this.allowAnchoredAtAlignmentMouseInput.PolysegExtend = value; }
        }

        /// <summary>
        /// The cursor handler pushes these cursor objects. Each read fetches them again from the
        /// anchored component.
        /// </summary>
        public ISimpleCursor CrossHarCursor => this.allowAnchoredAtAlignmentMouseInput.CrossHarCursor;

        public ISimpleCursor PickCursor => this.allowAnchoredAtAlignmentMouseInput.PickCursor;

        public IStationCursor StationCursor => this.allowAnchoredAtAlignmentMouseInput.StationCursor;

        /// <summary>
        /// Decides whether the cursor handler pushes the pick cursor over the crosshair.
        /// </summary>
        public bool PickApertureEnabled => this.allowAnchoredAtAlignmentMouseInput.PickApertureEnabled;

        public bool ShowCrossHairCursor => this.allowAnchoredAtAlignmentMouseInput.ShowCrossHairCursor;

        public Point3D FindAnchorPoint(
            Point3D refPoint,
            out double station,
            out double offset)
        {
            // Anchor lookups are done wholly by the anchored component, which returns station and
            // offset through the out parameters.
            return this.allowAnchoredAtAlignmentMouseInput.FindAnchorPoint(refPoint, out station, out offset);
        }

        public Point3D FindAnchorPointOnStationProvider(
            Point3D refPoint,
            out double station,
            out double offset)
        {
            return this.allowAnchoredAtAlignmentMouseInput.FindAnchorPointOnStationProvider(refPoint, out station, out offset);
        }

        public Point3D FindAnchorPointOnBaseLine(
            Point3D refPoint,
            out double station,
            out double offset)
        {
            return this.allowAnchoredAtAlignmentMouseInput.FindAnchorPointOnBaseLine(refPoint, out station, out offset);
        }

        public event EventHandler StationProviderChanged
        {
            add
            {
                // Handlers are kept on the anchored component, the same object the StationProvider
                // setter asks to raise the event.
                this.allowAnchoredAtAlignmentMouseInput.StationProviderChanged += value;
            }

            remove
            {
                this.allowAnchoredAtAlignmentMouseInput.StationProviderChanged -= value;
            }
        }

        public void FireStationProviderChanged()
        {
            // Called by the StationProvider setter after the field is assigned.
            this.allowAnchoredAtAlignmentMouseInput.FireStationProviderChanged();
        }

        #endregion UI.LeftRightEditController.AnchoredAtAlignmentDelegation

        #region UI.LeftRightEditController.IMouseInputPropertiesDelegation

        /// <summary>
        /// delegation
        /// </summary>
        public IProject InputProject => this.mouseInputProperties.InputProject;

        /// <summary>
        /// delegation
        /// </summary>
        public bool KeyboardOnlyInput
        {
            // Like the rest of this region, read and written on the mouse component through its
            // property interface.
            get => this.mouseInputProperties.KeyboardOnlyInput;
            set => this.mouseInputProperties.KeyboardOnlyInput = value;
        }

        /// <summary>
        /// delegation
        /// </summary>
        public bool AutoTab
        {
            get => this.mouseInputProperties.AutoTab;
            set => this.mouseInputProperties.AutoTab = value;
        }

        /// <summary>
        /// delegation
        /// </summary>
        public ICoordinateSystemDefinition LockedCoordinateSystem
        {
            get => this.mouseInputProperties.LockedCoordinateSystem;
            set => this.mouseInputProperties.LockedCoordinateSystem = value;
        }

        /// <summary>
        /// Gets the last picked coordinate system definition.
        /// </summary>
        public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition => this.mouseInputProperties.LastPickedCoordinateSystemDefinition;

        /// <summary>
        /// delegation
        /// </summary>
        public List<CoordinateSystemtype> AllowedCStypes
        {
            // The list object itself is passed through, so changes made to it are seen by the
            // mouse component.
            get => this.mouseInputProperties.AllowedCStypes;
            set => this.mouseInputProperties.AllowedCStypes = value;
        }

        /// <summary>
        /// Digitizer.  Not needed.
        /// </summary>
        public bool DigitizerInputEnabled
        {
            get => this.mouseInputProperties.DigitizerInputEnabled;
            set => this.mouseInputProperties.DigitizerInputEnabled = value;
        }

        /// <summary>
        /// Digitizer.  Not needed.
        /// </summary>
        public bool DigitizerStreamingImplemented
        {
            get => this.mouseInputProperties.DigitizerStreamingImplemented;
            set => this.mouseInputProperties.DigitizerStreamingImplemented = value;
        }

        /// <summary>
        /// delegation
        /// </summary>
        public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc
        {
            get => this.mouseInputProperties.ValidateMouseInputFunc;
            set => this.mouseInputProperties.ValidateMouseInputFunc = value;
        }

        /// <summary>
        /// delegation
        /// </summary>
        public bool InstallHandlers
        {
            get => this.mouseInputProperties.InstallHandlers;
            set => this.mouseInputProperties.InstallHandlers = value;
        }

        /// <summary>
        /// Digitizer.  Not needed.
        /// </summary>
        public bool DigitizerUpImplemented
        {
            get => this.mouseInputProperties.DigitizerUpImplemented;
            set => this.mouseInputProperties.DigitizerUpImplemented = value;
        }

        /// <summary>
        /// Digitizer.  Not needed.
        /// </summary>
        public bool DigitizerDownImplemented
        {
            get => this.mouseInputProperties.DigitizerDownImplemented;
            set => this.mouseInputProperties.DigitizerDownImplemented = value;
        }

        /// <summary>
        /// Digitizer.  Not needed.
        /// </summary>
        public bool DigitizerRawUpImplemented
        {
            get => this.mouseInputProperties.DigitizerRawUpImplemented;
            set => this.mouseInputProperties.DigitizerRawUpImplemented = value;
        }

        /// <summary>
        /// Digitizer.  Not needed.
        /// </summary>
        public bool DigitizerRawStreamingImplemented
        {
            get => this.mouseInputProperties.DigitizerRawStreamingImplemented;
            set => this.mouseInputProperties.DigitizerRawStreamingImplemented = value;
        }

        /// <summary>
        /// show gdi event
        /// </summary>
        public event ShowGdiCursorHandler ShowGdiCursor
        {
            // Subscriptions go to the mouse component instance, which is shared with
            // allowMouseInput.
            add => this.mouseInputProperties.ShowGdiCursor += value;

            remove => this.mouseInputProperties.ShowGdiCursor -= value;
        }

        /// <summary>
        /// mouse move event.
        /// </summary>
        public event ViewMouseEventHandler MouseMoveInViewEvent
        {
            add => this.mouseInputProperties.MouseMoveInViewEvent += value;

            remove => this.mouseInputProperties.MouseMoveInViewEvent -= value;
        }

        /// <summary>
        /// get the context menu items.
        /// </summary>
        public IMenuItemController[] GetContextMenuItems(IViewSupportsCursor hostProject, Point clickposition, ICollectionOfEntities selection)
        {
            // Always returns an empty array, so this control offers no context menu items of its
            // own.
            return new IMenuItemController[0];
        }
        #endregion UI.LeftRightEditController.IMouseInputPropertiesDelegation

        /// <summary>
        /// The cast holds because the constructor always stores an
        /// AnchoredAtAlignmentMouseInputComponent in this field.
        /// </summary>
        public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            ((AnchoredAtAlignmentMouseInputComponent)this.allowAnchoredAtAlignmentMouseInput).MouseUpInView(sendingView, e);
        }

        /// <summary>
        /// Digitizer callbacks do nothing in this control.
        /// </summary>
        public void DigitizerRawStreaming(object sender, DigitizerRawEventArgs e)
        {
        }

        public void DigitizerRawUp(object sender, DigitizerRawEventArgs e)
        {
        }

        public void DigitizerStreaming(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        public void DigitizerDown(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        public void DigitizerUp(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        /// <summary>
        /// Always reads false; assigned values are dropped.
        /// </summary>
        public bool UseVisualSnaps
        {
            // ReSharper disable once ValueParameterNotUsed
            get { return false; }
            set
            {
            }
        }

        public Point3D SnappedPoint
        {
            // Stored only here; nothing else in this class reads the field.
            get { return snappedPoint; }
            set { snappedPoint = value; }
        }

        public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc
        {
            get { return toolTipFunc; }
            set { toolTipFunc = value; }
        }

        /// <summary>
        /// Takes the side of the selected item when the drop down closes.
        /// </summary>
        private void OnComboBoxDropDownClosedAction()
        {
            // Picks up the final choice made while the list was open, which
            // OnSelectionIndexChanged skips. A null selection maps to None, so closing with
            // nothing selected clears the side.
            var data = (LeftRightEditData)combobox.SelectedItem;
            Side = data?.Side ?? Brimeto.Vce.Geometry.Side.None;
        }

        /// <summary>
        /// Takes the side of the selected item while the drop down is closed.
        /// </summary>
        private void OnSelectionIndexChanged()
        {
            // While the list is open, browsing items must not change Side; the close handler
            // applies the final choice.
            if (combobox.DroppedDown)
            {
                return;
            }

            // Unlike the close handler, a cleared selection leaves Side unchanged here, so
            // assigning a None item through Data does not reset Side by this path.
            if (combobox.SelectedItem == null)
            {
                return;
            }

            var data = (LeftRightEditData)combobox.SelectedItem;
            // Goes through the Side setter. If this change was itself caused by the setter writing
            // SelectedItem, the setter's equality check ends the round trip without a second
            // ValueChanged.
            Side = data?.Side ?? Brimeto.Vce.Geometry.Side.None;
        }
    }
}
