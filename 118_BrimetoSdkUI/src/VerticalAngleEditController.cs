using System;
using System.Linq;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Drawing;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.UI;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Units;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.Units;
using DesignerProperties = Brimeto.Sdk.Interfaces.UI.VerticalAngleDesignerProperties;


namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Most members of the many implemented interfaces only forward to one of the composed fields.
    /// To change how such a member behaves, change the component it forwards to, not this class.
    /// </summary>
    public class VerticalAngleEditController : IVerticalAngleEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput,
        IMouseInputProperties, IAllowAnchorPointInput, ICustomControl, IUseVisualSnaps, IShowHideMyIcon, IAllowMouseInput,
        ISupportCoordinateMouseInput, ISupportTextBoxInput, ISupportAnchorPointInput, ISupportMouseInput,
        ISupportObjectSnapping, IProcessObjectSnaps, IEmbeddableControl
    {
        /// <summary>
        /// Created with control ?? this, so a null control makes this controller the owner.
        /// ValueChanged, ErrorMessageEvent, InputMethod, the status messages and IsValid all live
        /// here.
        /// </summary>
        private readonly ICustomControl customControl;
        private readonly IAllowCoordinateMouseInput coordinateMouseInput;
        /// <summary>
        /// mouseInput and mouseInputProperties hold the same MouseInputComponent, seen through two
        /// interfaces.
        /// </summary>
        private readonly IAllowMouseInput mouseInput;
        private readonly IMouseInputProperties mouseInputProperties;
        /// <summary>
        /// anchorPointInput and objectSnapProcessor hold the same ObjectSnapComponent, so the
        /// anchor used for snapping is the one exposed by AnchorPoint.
        /// </summary>
        private readonly IAllowAnchorPointInput anchorPointInput;
        private readonly IProcessObjectSnaps objectSnapProcessor;
        private readonly ITextBoxAdapter textBox;
        private readonly IShowHideMyIcon iconHandler;
        private readonly IClientSupport clientSupport;
        /// <summary>
        /// Emits the array built by BuildCursorComponents, but DefineCursor calls OnNext only while
        /// someone is subscribed.
        /// </summary>
        private readonly Subject<ISimpleCursor[]> cursorComponents;
        /// <summary>
        /// The current value with its display type, status and invalid text. The Data setter
        /// replaces it with a clone, so no code may keep a reference to the old instance and expect
        /// it to stay current.
        /// </summary>
        private VerticalAngleData verticalAngleData;
        private DesignerProperties formatProperty;
        /// <summary>
        /// Unspecified means GetFormattedValue and ParseText fall back to the data's DisplayType,
        /// and then to Degrees.
        /// </summary>
        private VerticalAngleType displayUnit;
        /// <summary>
        /// Set by BuildCursorComponents and read by ShowMyCursor on every cursor update. It stays
        /// false until a subscriber makes DefineCursor run.
        /// </summary>
        private bool showPickAperture;
        private bool showCrossHair;
        /// <summary>
        /// Crosshair and pick-aperture cursors exist only between the loaded and unloaded
        /// callbacks. Rubber cursors are rebuilt by BuildCursorComponents, which needs an anchor
        /// point.
        /// </summary>
        private CrossHairCursor crossHairCursor;
        private PickApertureCursor pickApertureCursor;
        private RubberLineCursor rubberLineCursor;
        private RubberAngleCursor rubberAngleCursor;
        /// <summary>
        /// Written by the percent-grade branch of MouseUpInView, which stores the snapped result
        /// there even when no snap succeeded.
        /// </summary>
        private Point3D snappedPoint;
        private bool onlyAllowCursorInAnchorPointView;
        private bool useVisualSnaps;

        /// <summary>
        /// Order matters: mouseInputComponent has to exist before coordinateMouseInput, and both
        /// before the object-snap part, because each later one receives the earlier ones. Only
        /// customControl falls back to this controller when control is null; the other components
        /// receive control as given.
        /// </summary>
        public VerticalAngleEditController(object control, IHandleLoadedAndUnloaded loaderAndUnloader, ITextBoxAdapter textbox,
            IValidate validate, IFocusable focusable, IDisplayStatus displayStatus, Action nextControlAction,
            IShowHideMyIcon hideMyIcon, IClientSupport clientSupport,
            Action processTabsInEmbeddableControlGridAction = null)
        {
            // Captured by both the loaded and the unloaded lambdas, so they share these two
            // variables for this instance.
            Action disposeAction = null;
            Action unhandleAction = null;

            // The subject is created before DefineCursor runs below. Being new, it has no
            // observers, so that call emits nothing and the cursor flags stay false.
            cursorComponents = new Subject<ISimpleCursor[]>();
            textBox = textbox;
            iconHandler = hideMyIcon;
            this.clientSupport = clientSupport;
            iconHandler.SetImagePath("");

            // The tooltip is passed as a lambda, so it is read each time it is needed, not copied
            // at construction.
            customControl = new CustomControlControllerImplementation(control ?? this, ControllerStrings.Brimeto_Vce_UI_Controls_VerticalAngleEdit_Name, () => this.IconToolTip,
                focusable, displayStatus);

            var mouseInputComponent = new MouseInputComponent(control, clientSupport, nextControlAction, focusable, loaderAndUnloader, this, processTabsInEmbeddableControlGridAction);
            mouseInputProperties = mouseInputComponent;
            mouseInput = mouseInputComponent;

            // OnKeyDown marks keyboard input, so OnTextChanged only requests a parse for typed
            // edits and not for text written by UpdateDisplay under another input method.
            textBox.OnTextChangedAction += OnTextChanged;
            textBox.OnKeyDownAction += OnKeyDown;
            coordinateMouseInput = new CoordinateMouseInputComponent(mouseInputComponent,
                mouseInputComponent, this, textbox, validate, this, loaderAndUnloader, clientSupport, control);

            // The AnchoredAtPoint component is built inline and handed to ObjectSnapComponent.
            // After this, anchor-point and object-snap calls both go to objectSnapComponent.
            var objectSnapComponent = new ObjectSnapComponent(textbox, mouseInputComponent, coordinateMouseInput,
                new AnchoredAtPointMouseInputComponent(this, this, mouseInputComponent, mouseInputComponent, coordinateMouseInput, this, textbox, control, loaderAndUnloader, clientSupport, null, false),
                    this, this, this, this
                );
            anchorPointInput = objectSnapComponent;
            objectSnapProcessor = objectSnapComponent;

            // Entering the text box puts this data's overlay on the visualized geometry, and
            // leaving it clears the overlay again.
            textBox.OnEnterAction += OnEnterTextBox;
            textBox.OnLeaveAction += OnLeaveTextBox;

            // NaN marks that no angle has been entered yet.
            verticalAngleData = new VerticalAngleData(double.NaN);
            formatProperty = new DesignerProperties();
            displayUnit = VerticalAngleType.Unspecified;
            showPickAperture = false;
            showCrossHair = false;
            // Delegate combination invokes the left operand first, so ShowMyCursor runs before any
            // handler the mouse-input component already had. Assigning ShowCursorAction later
            // replaces both.
            ShowCursorAction = new Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs>(ShowMyCursor) + ShowCursorAction;

            CursorStyle = CursorStyle.CrossHair | CursorStyle.RubberBand | CursorStyle.PickAperture;
            DefineCursor();

            // Each load recreates the fixed cursors and subscribes to project changes. Each new
            // project moves the unit-change handler from the previous project to the new one, so
            // at most one project's handler stays attached.
            loaderAndUnloader.LoadedAction += () =>
            {
                crossHairCursor = new CrossHairCursor(this.clientSupport.InputSettings, null);
                pickApertureCursor = new PickApertureCursor(clientSupport.InputSettings, null);
                var subscription = mouseInputComponent.InputProjectObservable.Subscribe(a =>
                {
                    // Detach from the previous project before attaching to the new one, so an old
                    // project's unit changes stop re-formatting this control.
                    if (unhandleAction != null)
                        unhandleAction();
                    unhandleAction = null;

                    // A null project leaves no handler attached, and unhandleAction stays null
                    // until a project arrives.
                    if (a != null)
                    {
                        ((Brimeto.Vce.Units.VerticalAngle)a.Units.VerticalAngle).UnitChangeEvent +=
                            OnVerticalAngleUnitChanged;
                        // The lambda captures this project a, so the later detach targets the same
                        // VerticalAngle object that was attached.
                        unhandleAction = () =>
                            ((Brimeto.Vce.Units.VerticalAngle)a.Units.VerticalAngle).UnitChangeEvent -=
                            OnVerticalAngleUnitChanged;
                    }
                });
                // The subscription's Dispose is appended to disposeAction. Every load adds one,
                // and the next unload disposes them all and resets the chain.
                disposeAction += subscription.Dispose;
            };
            // Disposing the subscription first means no further project can attach a handler while
            // the current one is detached. Every field is nulled after disposal so nothing uses a
            // disposed cursor, and the next load starts fresh.
            loaderAndUnloader.UnloadedAction += () =>
            {
                if (disposeAction != null)
                    disposeAction();
                disposeAction = null;

                if (unhandleAction != null)
                    unhandleAction();
                unhandleAction = null;

                if (crossHairCursor != null)
                    crossHairCursor.Dispose();
                crossHairCursor = null;

                if (pickApertureCursor != null)
                    pickApertureCursor.Dispose();
                pickApertureCursor = null;

                if (rubberLineCursor != null)
                    rubberLineCursor.Dispose();
                rubberLineCursor = null;

                if (rubberAngleCursor != null)
                    rubberAngleCursor.Dispose();
                rubberAngleCursor = null;
            };
        }

        /// <summary>
        /// Returns the slope of the first intersection polyseg that locates SnappedPoint and yields
        /// a slope. It reverses the slope when the point lies in the first half of its segment; for
        /// example, parameter 0.3 rotates it 180 degrees and 0.7 keeps it. If no polyseg matches,
        /// the result is a NaN vector.
        /// </summary>
        public Vector3D OnSnapToSegment(IRepresentGraphically SnappedEntity, Point3D SnappedPoint)
        {
            var polySegs = SnappedEntity.GetIntersectionPolysegs();

            for (int i = 0; i < polySegs.Length; i++)
            {
                Segment segment;
                double parameter, station, offset;
                Point3D position;
                Vector3D slope;
                Side side;

                if (polySegs[i].FindPointFromPoint(SnappedPoint, out segment, out parameter, out position, out station, out slope, out offset, out side))
                {
                    // The slope returned through the out parameter of FindPointFromPoint is
                    // replaced here by segment.Slope at the found parameter.
                    if (segment.Slope(parameter, out slope))
                    {
                        if (parameter < 0.5)
                            slope.Rotate180();

                        return slope;
                    }
                }
            }

            return new Vector3D(double.NaN, double.NaN, double.NaN);
        }

        /// <summary>
        /// The designer serializes the contents of this object, not a reference.
        /// ResetFormatProperty follows the designer's Reset naming convention and restores a
        /// default instance.
        /// </summary>
        [Description("The display format for angle value.")]
        [Category("Display")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(true)]
        public DesignerProperties FormatProperty
        {
            get
            {
                return formatProperty;
            }
            set
            {
                formatProperty = value;
            }
        }

        private void ResetFormatProperty()
        {
            formatProperty = new DesignerProperties();
        }

        /// <summary>
        /// Built on each read: it starts from the input project's vertical-angle properties via
        /// Copy(), or from defaults when there is no project, then merges in the designer
        /// overrides. The merge changes the value returned by Copy(), not Properties itself.
        /// </summary>
        private Brimeto.Vce.Units.VerticalAngleFormatProperties Format
        {
            get
            {
                var x = InputProject == null ? new Brimeto.Vce.Units.VerticalAngleFormatProperties() : ((Brimeto.Vce.Units.VerticalAngleFormatProperties)InputProject.Units.VerticalAngle.Properties).Copy();

                formatProperty.MergeFormatProperty(x);

                return x;
            }
        }

        /// <summary>
        /// Setting this reformats the text at once through UpdateDisplay. Unspecified lets the
        /// stored DisplayType, or Degrees, decide.
        /// </summary>
        [Description("Sets display unit for the formated angular value.")]
        [Category("Display")]
        [Browsable(true)]
        [DefaultValue(AngularType.Degrees)]
        [TypeConverter(typeof(LocalReducedVerticalAngularFormatConverter))]
        public VerticalAngleType DisplayUnit
        {
            get
            {
                return displayUnit;
            }
            set
            {
                displayUnit = value;
                UpdateDisplay();
            }
        }

        /// <summary>
        /// Turns a left-button release in a rendered view into an angle, unless the control is
        /// read-only or the first snap override is None. The view's coordinate system selects one
        /// of three branches: container serial 2, an Elevation Y axis, or a PercentGrade Y axis.
        /// Each branch converts its measurement into zenith form, clears the status, updates the
        /// text, raises ValueChanged with Graphic and auto-tabs. Any other coordinate system
        /// ignores the click.
        /// </summary>
        public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            if (e.Button != eMouseButtons.Left)
                return;

            if (!(sendingView is IRenderedModel))
                return;

            if (ReadOnly)
                return;

            // An empty override array means no override. Only an override whose first entry is
            // None blocks graphic input here.
            var runningSnapsOverride = RunningSnapsOverride;

            if (runningSnapsOverride.Length != 0 && runningSnapsOverride[0] == SnapMode.None)
                return;

            var spacialContainer = ((IRenderedModel)sendingView).ViewContainer as ISpacialContainer;

            if (spacialContainer == null)
                return;

            var coordinateSystem = spacialContainer.CoordinateSystemDefinition;
            var memberManagement = (ISpacialMemberManagement)((IRenderedModel)sendingView).ViewContainer;

            if (memberManagement == null)
                return;

            // Stays Undefined when there is no anchor, so RunningSnap gets no reference point.
            var anchorPosition = Point3D.Undefined;

            if (AnchorPoint != null)
            {
                // An anchor in a different container from this view makes the click ignored.
                if (AnchorPoint.CoordinateSystem.ContainerSerial != spacialContainer.CoordinateSystemDefinition.ContainerSerial)
                    return;

                anchorPosition = AnchorPoint.Position;
            }

            // In this branch a PickLocation result is overwritten by ConvertPageToProject whenever
            // the view is also an I2DProjection.
            if ((int)coordinateSystem.ContainerSerial == 2)
            {
                var viewBase = sendingView as IViewBase;
                ClickLocation = Point3D.Undefined;

                if (viewBase != null)
                    ClickLocation = viewBase.PickLocation(new Point(e.X, e.Y));

                if (sendingView is I2DProjection)
                    ClickLocation = ((I2DProjection)sendingView).ConvertPageToProject(new Point3D(e.X, e.Y));

                var pickedEntities = UserFilteredPick(sendingView, new Point(e.X, e.Y));
                Point3D snappedPosition;
                SnapMode snapMode;
                uint entityId = 0U;

                // First tries the reduced running snaps relative to the anchor. If that fails, or
                // resolves to Free, it falls back to a Nearest snap on an entity and takes the
                // angle from that entity's geometry; this path then returns at the end whether or
                // not an angle was found.
                if (!memberManagement.RunningSnap(ReducedRunningSnaps, pickedEntities, ComputePickAperture(sendingView, new Point(e.X, e.Y)), ClickLocation, anchorPosition, (IGiveCameraContext)sendingView, out snappedPosition, out snapMode, out entityId)
                    || snapMode == SnapMode.Free)
                {
                    // Reset before the Nearest retry, so a failed first attempt cannot leave an id
                    // that passes the check below.
                    entityId = 0U;
                    memberManagement.RunningSnap(new SnapMode[] { SnapMode.Nearest }, pickedEntities, ComputePickAperture(sendingView, new Point(e.X, e.Y)), ClickLocation, Point3D.Undefined, (IGiveCameraContext)sendingView, out snappedPosition, out snapMode, out entityId);

                    if (entityId != 0U)
                    {
                        // The snapped id is resolved to an entity through the hosting project's
                        // concordance. Entities that are not IRepresentGraphically are skipped.
                        var snappedEntity = ((IProjectInternals)(IProject)((IProjectSite)memberManagement).HostingProject).Concordance.Lookup(entityId) as IRepresentGraphically;

                        if (snappedEntity != null)
                        {
                            var polySegs = snappedEntity.GetIntersectionPolysegs();

                            // The loop does not stop at a match. Each polyseg that locates the
                            // point stores its angle and raises the events, so with several
                            // matches the angle from the last one remains.
                            for (int i = 0; i < polySegs.Length; i++)
                            {
                                Segment segment;
                                double parameter, station, offset;
                                Point3D position;
                                Vector3D slope;
                                Side side;

                                if (!polySegs[i].FindPointFromPoint(snappedPosition, out segment, out parameter, out position, out station, out slope, out offset, out side))
                                    continue;

                                ClickWindow = sendingView;
                                SnapUsed = snapMode;
                                SnappedToEntity = entityId;
                                InputMethod = InputMethod.Graphic;

                                // The starting angle is the Horizon of the segment's chord from
                                // begin to end point. For IPolyseg entities it is replaced by the
                                // profile tangent.
                                var direction = segment.EndPoint - segment.BeginPoint;
                                var angle = direction.Horizon;

                                if (snappedEntity is IPolyseg)
                                {
                                    // The entity is assumed to also implement IVerticalPolyseg. A
                                    // profile needs at least two nodes before its tangent is used.
                                    var verticalPolySeg = ((IVerticalPolyseg)snappedEntity).ComputeVerticalPolySeg();

                                    if (verticalPolySeg != null && verticalPolySeg.NumberOfNodes > 1)
                                    {
                                        Segment locatedSegment;
                                        bool located;

                                        // The profile is searched at the plan station found above.
                                        // If LocateX fails, the plan chord angle is kept.
                                        if (verticalPolySeg.LocateX(new Point3D(station, 0.0), out locatedSegment, out position, out located))
                                        {
                                            // Set to NaN first, so a Slope call that fails, or a
                                            // point lying on a profile node, leaves no angle.
                                            angle = double.NaN;

                                            Segment profileSegment;
                                            double profileParameter, profileStation, profileOffset;
                                            Point3D profilePosition;
                                            Vector3D profileSlope;
                                            Side profileSide;
                                            verticalPolySeg.FindPointFromPoint(position, out profileSegment, out profileParameter, out profilePosition, out profileStation, out profileSlope, out profileOffset, out profileSide);

                                            // A parameter of exactly 0.0 or 1.0 means the point is
                                            // on a profile node, where a tangent is not taken and
                                            // the angle stays NaN.
                                            if (profileParameter != 0.0 && profileParameter != 1.0)
                                            {
                                                Vector3D tangent;

                                                if (profileSegment.Slope(profileParameter, out tangent))
                                                    angle = tangent.Angle;
                                            }
                                            else
                                            {
                                                angle = double.NaN;
                                            }
                                        }
                                    }
                                }

                                // Points in the first half of the plan segment reverse the sign;
                                // for example, parameter 0.2 turns an angle of 0.05 into -0.05.
                                if (parameter < 0.5)
                                    angle = -angle;

                                // The measured angle is treated as an elevation and stored in
                                // zenith form, the form that Format and Parse also use as their
                                // source type.
                                verticalAngleData.VerticalAngle = ((Brimeto.Vce.Units.VerticalAngle)InputProject.Units.VerticalAngle).Convert(VerticalAngleType.Elevation, angle, VerticalAngleType.Zenith);
                                verticalAngleData.ShowAlternativeText = false;
                                verticalAngleData.StatusMessage = string.Empty;
                                UpdateDisplay();
                                OnValueChanged(new ValueChangedEventArgs(InputMethod.Graphic));
                                DoAutomaticTab();
                            }
                        }
                    }

                    return;
                }

                // A successful snap that is not 3D produces nothing.
                if (!snappedPosition.Is3D)
                    return;

                // With no anchor, the first click only sets AutoAnchorPoint and produces no value.
                // A later click then measures from that anchor.
                if (AnchorPoint == null)
                {
                    ClickWindow = sendingView;
                    SnapUsed = SnapMode.None;
                    SnappedToEntity = 0U;
                    AutoAnchorPoint = new MousePosition(sendingView, snappedPosition, coordinateSystem);
                    return;
                }

                if (AnchorPoint.CoordinateSystem.ContainerSerial != coordinateSystem.ContainerSerial)
                    return;

                ClickWindow = sendingView;
                SnapUsed = snapMode;
                SnappedToEntity = entityId;
                InputMethod = InputMethod.Graphic;

                // The angle comes from the vector from the anchor to the snapped position.
                // AutoAnchorPoint is cleared once a value has been taken.
                var vec = snappedPosition - AnchorPoint.Position;

                verticalAngleData.VerticalAngle = ((Brimeto.Vce.Units.VerticalAngle)InputProject.Units.VerticalAngle).Convert(VerticalAngleType.Elevation, vec.Horizon, VerticalAngleType.Zenith);
                verticalAngleData.ShowAlternativeText = false;
                verticalAngleData.StatusMessage = string.Empty;
                AutoAnchorPoint = null;
                UpdateDisplay();
                OnValueChanged(new ValueChangedEventArgs(InputMethod.Graphic));
                DoAutomaticTab();
                return;
            }

            // For an elevation Y axis, the object snap supplies a direction, and its Angle is read
            // as an elevation angle.
            if (coordinateSystem.Y == CoordinateType.Elevation)
            {
                var snapDirection = ProcessObjectSnap(sendingView, new Point(e.X, e.Y));

                // A vector that is neither 2D nor 3D means no snap was found, and the click is
                // ignored.
                if (!snapDirection.Is2D && !snapDirection.Is3D)
                    return;

                InputMethod = InputMethod.Graphic;

                verticalAngleData.VerticalAngle = ((Brimeto.Vce.Units.VerticalAngle)InputProject.Units.VerticalAngle).Convert(VerticalAngleType.Elevation, snapDirection.Angle, VerticalAngleType.Zenith);
                verticalAngleData.ShowAlternativeText = false;
                verticalAngleData.StatusMessage = string.Empty;

                AutoAnchorPoint = null;
                UpdateDisplay();
                OnValueChanged(new ValueChangedEventArgs(InputMethod.Graphic));
                DoAutomaticTab();
                return;
            }

            // Percent-grade views measure no direction. The Y value of the snapped or clicked
            // world point is read as a percentage grade; for example, Y = 5 is converted from
            // Percentage 5 into zenith form.
            if (coordinateSystem.Y == CoordinateType.PercentGrade)
            {
                if (!(sendingView is I2DProjection))
                    return;

                var pickPoint = new Point(e.X, e.Y);
                var pickedEntities = UserFilteredPick(sendingView, pickPoint);
                var viewContainer = ((IRenderedModel)sendingView).ViewContainer;
                var viewBase = sendingView as IViewBase;
                var clickLocation = Point3D.Undefined;

                if (viewBase != null)
                    clickLocation = viewBase.PickLocation(pickPoint);

                // Unlike the serial-2 branch, page-to-project conversion is used here only when
                // PickLocation gave nothing.
                if (clickLocation.IsUndefined)
                {
                    if (sendingView is I2DProjection)
                        clickLocation = ((I2DProjection)sendingView).ConvertPageToProject(new Point3D(e.X, e.Y));
                }

                var spacialMembers = (ISpacialMemberManagement)viewContainer;
                Point3D snapped;
                SnapMode snapMode;
                uint entityId;
                bool isSnapped;

                // ViewContainerBase gets the overload with a trailing true flag. Other containers
                // use the interface method. Both snap without an anchor.
                if (spacialMembers is ViewContainerBase)
                    isSnapped = ((ViewContainerBase)spacialMembers).RunningSnap(ReducedRunningSnaps, pickedEntities, ComputePickAperture(sendingView, pickPoint), clickLocation, Point3D.Undefined, (IGiveCameraContext)sendingView, out snapped, out snapMode, out entityId, true);
                else
                    isSnapped = spacialMembers.RunningSnap(ReducedRunningSnaps, pickedEntities, ComputePickAperture(sendingView, pickPoint), clickLocation, Point3D.Undefined, (IGiveCameraContext)sendingView, out snapped, out snapMode, out entityId);

                SnappedPoint = snapped;
                var yValue = double.NaN;

                if (isSnapped)
                {
                    SnappedPoint = WindowToWorldSpaceTransform(SnappedPoint, false);
                    yValue = SnappedPoint.Y;
                }

                // If there was no snap, or the snapped Y is NaN, the transformed click location
                // supplies Y instead. If that is NaN too, nothing is set.
                if (double.IsNaN(yValue))
                {
                    clickLocation = WindowToWorldSpaceTransform(clickLocation, false);
                    yValue = clickLocation.Y;
                }

                if (!double.IsNaN(yValue))
                {
                    verticalAngleData.VerticalAngle = ((Brimeto.Vce.Units.VerticalAngle)InputProject.Units.VerticalAngle).Convert(VerticalAngleType.Percentage, yValue, VerticalAngleType.Zenith);
                    verticalAngleData.ShowAlternativeText = false;
                    verticalAngleData.StatusMessage = string.Empty;

                    AutoAnchorPoint = null;
                    UpdateDisplay();
                    OnValueChanged(new ValueChangedEventArgs(InputMethod.Graphic));
                    DoAutomaticTab();
                }
            }
        }

        /// <summary>
        /// Digitizer input is accepted by these handlers and ignored by this control.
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

        public void ClearAnchorPoint()
        {
            anchorPointInput.ClearAnchorPoint();
        }

        /// <summary>
        /// The anchor belongs to the object-snap component. MouseUpInView, BuildCursorComponents
        /// and ShowMyCursor all read it through this property.
        /// </summary>
        public MousePosition AnchorPoint
        {
            get
            {
                return anchorPointInput.AnchorPoint;
            }
            set
            {
                anchorPointInput.AnchorPoint = value;
            }
        }

        public Point3D PreviousAnchorPoint
        {
            get
            {
                return anchorPointInput.PreviousAnchorPoint;
            }
            set
            {
                anchorPointInput.PreviousAnchorPoint = value;
            }
        }

        public bool AdjustByAnchorPoint
        {
            get
            {
                return anchorPointInput.AdjustByAnchorPoint;
            }
            set
            {
                anchorPointInput.AdjustByAnchorPoint = value;
            }
        }

        public event EventHandler AnchorPointChanged
        {
            add
            {
                anchorPointInput.AnchorPointChanged += value;
            }
            remove
            {
                anchorPointInput.AnchorPointChanged -= value;
            }
        }

        /// <summary>
        /// A null anchor is always allowed. In container serial 2 only a 3D position is accepted;
        /// for example, a 2D position there returns false. Anchors in other containers are accepted
        /// as they are.
        /// </summary>
        public bool AllowAnchorPointChange(MousePosition mp)
        {
            if (mp == null == true)
            {
                return true;
            }
            var isMp = (int)mp.CoordinateSystem.ContainerSerial == 2;

            if (isMp)
            {
                if (mp.Position.Is3D)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        public void UpdateScrollAnchor()
        {
            anchorPointInput.UpdateScrollAnchor();
        }

        /// <summary>
        /// Returns an empty array on every path. Its real effect lies in its side effects: it sets
        /// showCrossHair and showPickAperture and rebuilds the rubber cursors that ShowMyCursor
        /// draws.
        /// </summary>
        private ISimpleCursor[] BuildCursorComponents()
        {
            showPickAperture = false;
            showCrossHair = false;

            // The previous rubber cursors are disposed before new ones are built, so a rebuild
            // never leaves an undisposed cursor behind.
            if (rubberAngleCursor != null)
            {
                rubberAngleCursor.Dispose();
                rubberAngleCursor = null;
            }

            if (rubberLineCursor != null)
            {
                rubberLineCursor.Dispose();
                rubberLineCursor = null;
            }

            // Rubber cursors need an anchor with a defined 2D or 3D position. Without one, both
            // stay null.
            if (AnchorPoint != null && (AnchorPoint.Position.Is2D || AnchorPoint.Position.Is3D))
            {
                if ((CursorStyle & CursorStyle.RubberBand) != 0)
                    rubberLineCursor = new RubberLineCursor(AnchorPoint, clientSupport.InputSettings, null);

                // The default reference is +Y, measured clockwise. An Elevation display replaces
                // it with +X, using the cursor's own default direction, and a Nadir display
                // replaces it with -Y, clockwise.
                rubberAngleCursor = new RubberAngleCursor(AnchorPoint, new Vector3D(0.0, 1.0, 0.0), clientSupport.InputSettings, null);
                rubberAngleCursor.CounterClockWise = false;

                if (InputProject != null)
                {
                    var displayType = ((IUnit<VerticalAngleType, double>)InputProject.Units.VerticalAngle).DisplayType;

                    if (displayType == VerticalAngleType.Elevation)
                    {
                        rubberAngleCursor.Dispose();
                        rubberAngleCursor = new RubberAngleCursor(AnchorPoint, new Vector3D(1.0, 0.0, 0.0), clientSupport.InputSettings, null);
                    }
                    else if (displayType == VerticalAngleType.Nadir)
                    {
                        rubberAngleCursor.Dispose();
                        rubberAngleCursor = new RubberAngleCursor(AnchorPoint, new Vector3D(0.0, -1.0, 0.0), clientSupport.InputSettings, null);
                        rubberAngleCursor.CounterClockWise = false;
                    }

                    // A signed single-revolution setting on the project's vertical-angle format
                    // makes the rubber angle show signed values.
                    if (((Brimeto.Vce.Units.AngularFormatProperties)(Brimeto.Vce.Units.VerticalAngleFormatProperties)InputProject.Units.VerticalAngle.Properties).SingleRevolutionMode == SingleRevolutionMode.Signed)
                        rubberAngleCursor.Style = AngleStyle.Signed;
                }
            }

            var runningSnapsOverride = RunningSnapsOverride;

            // Without an override, the crosshair shows only with the CrossHair style and a Free
            // entry among the reduced snaps, and the pick aperture needs both its style flag and
            // the global picking setting. An override starting with None leaves both flags false.
            if (runningSnapsOverride.Length == 0)
            {
                if ((CursorStyle & CursorStyle.CrossHair) != 0)
                {
                    if (ReducedRunningSnaps.Any(t => t == SnapMode.Free))
                        showCrossHair = true;
                }

                // The early return still comes after the crosshair decision, so that flag stays
                // valid.
                if ((CursorStyle & CursorStyle.PickAperture) == 0)
                    return new ISimpleCursor[0];

                if (clientSupport.InputSettings.RunningSnapsUsePicking)
                    showPickAperture = true;
            }
            else if (runningSnapsOverride[0] != SnapMode.None)
            {
                if ((CursorStyle & CursorStyle.CrossHair) != 0)
                {
                    if (ReducedRunningSnaps.Any(t => t == SnapMode.Free))
                        showCrossHair = true;
                }

                if ((CursorStyle & CursorStyle.PickAperture) != 0)
                {
                    // With an override, whether picking is used depends on the overriding snap
                    // modes, not on the global RunningSnapsUsePicking.
                    if (clientSupport.InputSettings.SnapsUsePicking(runningSnapsOverride))
                        showPickAperture = true;
                }
            }

            return new ISimpleCursor[0];
        }

        /// <summary>
        /// Draws this control's cursors in a view. An anchor, or a locked coordinate system, in
        /// another container shows only the normal GDI cursor. Otherwise the host cursor is hidden
        /// and the enabled cursors are pushed to the gesture dispatcher.
        /// </summary>
        private void ShowMyCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition, ShowCursorArgs args)
        {
            var coordinateSystem = (((IRenderedModel)messagingView).ViewContainer as ISpacialContainer).CoordinateSystemDefinition;

            if (AnchorPoint != null && AnchorPoint.CoordinateSystem.ContainerSerial != coordinateSystem.ContainerSerial)
            {
                messagingView.HostCursor = ViewCursorType.GdiCursor;
                OnShowGdiCursor(viewCollection, messagingView, mousePosition);
                return;
            }

            if (LockedCoordinateSystem != null && LockedCoordinateSystem.ContainerSerial != coordinateSystem.ContainerSerial)
            {
                messagingView.HostCursor = ViewCursorType.GdiCursor;
                OnShowGdiCursor(viewCollection, messagingView, mousePosition);
                return;
            }

            messagingView.HostCursor = ViewCursorType.None;

            // In container serial 2 the crosshair is never drawn, and the rubber line takes the
            // place of the rubber angle.
            if (showCrossHair && (int)coordinateSystem.ContainerSerial != 2)
                clientSupport.GestureDispatcher.PushVisibleCursor(crossHairCursor.Show(viewCollection, messagingView, mousePosition));

            if (showPickAperture)
                clientSupport.GestureDispatcher.PushVisibleCursor(pickApertureCursor.Show(viewCollection, messagingView, mousePosition));

            if ((int)coordinateSystem.ContainerSerial == 2)
            {
                if (rubberLineCursor != null)
                    clientSupport.GestureDispatcher.PushVisibleCursor(rubberLineCursor.Show(viewCollection, messagingView, mousePosition));
            }
            else
            {
                if (rubberAngleCursor != null)
                    clientSupport.GestureDispatcher.PushVisibleCursor(rubberAngleCursor.Show(viewCollection, messagingView, mousePosition));
            }

            OnShowGdiCursor(viewCollection, messagingView, mousePosition);

            // Marks the arguments handled after pushing the cursors and raising the GDI cursor
            // event.
            args.Handled = true;
        }

        /// <summary>
        /// The rubber angle's reference direction and the text format both depend on the project's
        /// vertical-angle settings, so a unit change rebuilds the cursor and reformats.
        /// </summary>
        private void OnVerticalAngleUnitChanged(object sender)
        {
            DefineCursor();
            UpdateDisplay();
        }

        #region ICustomControl Members

        /// <summary>
        /// Only views that support snap categories supply menu items. They get the VerticalAngle
        /// category with the view's coordinate system and the anchor as context, and a choice
        /// reaches OnMenuItem. Other views get an empty array.
        /// </summary>
        public Brimeto.Sdk.UserInterfaces.IMenuItemController[] GetContextMenuItems(IViewSupportsCursor sendingView, System.Drawing.Point clickPosition, ICollectionOfEntities alternativeSelection)
        {
            var snapCategorySupport = sendingView as ISnapCategorySupport;

            return snapCategorySupport == null == false
                ? snapCategorySupport.ProvideSnapMenuItems(SnappingCategory.VerticalAngle, new EventHandler(OnMenuItem), new object[] { (((IRenderedModel)sendingView).ViewContainer as ISpacialContainer).CoordinateSystemDefinition, AnchorPoint })
                : new MenuItemController[0];
        }

        #endregion

        /// <summary>
        /// Acts only when the sender is a command UI and the arguments carry a
        /// VerticalAngleSnapInfo. SetAngle raises ValueChanged, and snap feedback follows with the
        /// resulting data.
        /// </summary>
        private void OnMenuItem(object sender, EventArgs e)
        {
            var snapInfo = e as VerticalAngleSnapInfo;
            var cmdUI = sender as ICmdUIBase;

            if (cmdUI != null)
            {
                if (snapInfo != null)
                {
                    SetAngle(snapInfo.VerticalAngle, InputMethod.ContextMenu, snapInfo.Project, cmdUI.ClickWindow);

                    var feedback = new ValueChangedBySnapFeedbackEventArgs(verticalAngleData);
                    OnValueChangedBySnapFeedback(feedback);

                    DoAutomaticTab();
                }
            }
        }

        /// <summary>
        /// Ignored unless the last input was the keyboard. Clearing the status removes an earlier
        /// parse error as soon as the user edits the text.
        /// </summary>
        private void OnTextChanged()
        {
            if (InputMethod == InputMethod.Keyboard)
            {
                TextNeedsParsing = true;
                StatusMessage = string.Empty;
                verticalAngleData.StatusMessage = string.Empty;
            }
        }

        private void OnKeyDown()
        {
            InputMethod = InputMethod.Keyboard;
        }

        /// <summary>
        /// The bag is cleared before this data's VisualizeCode is added, and OnLeaveTextBox clears
        /// it again.
        /// </summary>
        private void OnEnterTextBox()
        {
            if (EditData.VisualizeGeometry != null)
                EditData.VisualizeGeometry.ClearOverlayBag();

            if (EditData.VisualizeGeometry != null)
                EditData.VisualizeGeometry.AddOverlayBag(EditData.VisualizeCode);
        }

        private void OnLeaveTextBox()
        {
            if (EditData.VisualizeGeometry != null)
                EditData.VisualizeGeometry.ClearOverlayBag();
        }

        /// <summary>
        /// A negative reference is wrapped once by adding 360; for example, -30 becomes 330. Only a
        /// single turn is added, so -400 becomes -40.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public double Reference
        {
            get
            {
                return verticalAngleData.Reference;
            }
            set
            {
                verticalAngleData.Reference = value < 0 ? 360 + value : value;
            }
        }

        /// <summary>
        /// The angle minus the reference, folded only when it is above 180; for example, 350 - 10 =
        /// 340 returns -20. Negative differences are returned as they are, so 10 - 350 returns
        /// -340.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public double Deflection
        {
            get
            {
                var value = verticalAngleData.VerticalAngle - verticalAngleData.Reference;
                return value > 180 ? value - 360 : value;
            }
        }

        /// <summary>
        /// Asks coordinateMouseInput to synchronize the text box before reading, so the value
        /// returned follows that step.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public double Angle
        {
            get
            {
                SynchronizeTextBox();
                return verticalAngleData.VerticalAngle;
            }
        }

        /// <summary>
        /// InputMethod is set to Manual first, so UpdateDisplay formats and the event reports
        /// Manual. The text box is then emptied, and InputMethod ends as None, so later
        /// UpdateDisplay calls do not reformat.
        /// </summary>
        public void Clear()
        {
            verticalAngleData.VerticalAngle = double.NaN;
            verticalAngleData.IsValueSet = false;
            ClickLocation = Point3D.Undefined;
            ClickWindow = null;
            SnapUsed = SnapMode.None;
            SnappedToEntity = 0U;
            InputMethod = InputMethod.Manual;
            UpdateDisplay();
            OnValueChanged(new ValueChangedEventArgs(InputMethod.Manual));
            textBox.Clear();
            TextNeedsParsing = false;
            InputMethod = InputMethod.None;
        }

        public void SetAngle(double angle, IProject inputProject)
        {
            SetAngle(angle, InputMethod.Manual, inputProject, null);
        }

        /// <summary>
        /// The angle is stored as given, with no unit conversion, and the VerticalAngle setter
        /// clears any invalid text. SnappedToEntity is left unchanged here.
        /// </summary>
        public void SetAngle(double angle, InputMethod inputMethod, IProject inputProject, IViewSupportsCursor view = null)
        {
            verticalAngleData.VerticalAngle = angle;
            verticalAngleData.ShowAlternativeText = false;
            InputMethod = inputMethod;
            ClickLocation = Point3D.Undefined;
            ClickWindow = view;
            SnapUsed = SnapMode.None;
            UpdateDisplay();
            OnValueChanged(new ValueChangedEventArgs(inputMethod));
        }

        public bool Focus()
        {
            return customControl.Focus();
        }

        public void OnValueChanged(ValueChangedEventArgs e)
        {
            customControl.OnValueChanged(e);
        }

        /// <summary>
        /// Unit precedence: DisplayUnit, then the data's DisplayType, then Degrees. For example,
        /// Unspecified with a stored Elevation type formats as Elevation.
        /// </summary>
        public string GetFormattedValue()
        {
            VerticalAngleType outUnit;

            if (displayUnit != VerticalAngleType.Unspecified)
                outUnit = displayUnit;
            else
                outUnit = verticalAngleData.DisplayType;

            if (outUnit == VerticalAngleType.Unspecified)
                outUnit = VerticalAngleType.Degrees;

            return verticalAngleData.Format(InputProject, Format, outUnit);
        }

        public string IconToolTip
        {
            get
            {
                return ControllerStrings.Brimeto_Vce_UI_Controls_VerticalAngleEdit_ToolTip;
            }
        }

        /// <summary>
        /// Kept in customControl. UpdateDisplay reformats only while this is not None, and
        /// OnTextChanged requests a parse only while it is Keyboard.
        /// </summary>
        public InputMethod InputMethod
        {
            get
            {
                return customControl.InputMethod;
            }
            set
            {
                customControl.InputMethod = value;
            }
        }

        public string StatusMessage
        {
            get
            {
                return customControl.StatusMessage;
            }
            set
            {
                customControl.StatusMessage = value;
            }
        }

        public string StatusWarningMessage
        {
            get
            {
                return customControl.StatusWarningMessage;
            }
            set
            {
                customControl.StatusWarningMessage = value;
            }
        }

        public bool IsValid
        {
            get
            {
                return customControl.IsValid;
            }
        }

        public event ValueChangedEventHandler ValueChanged
        {
            add
            {
                customControl.ValueChanged += value;
            }
            remove
            {
                customControl.ValueChanged -= value;
            }
        }

        public event ErrorMessageEventHandler ErrorMessageEvent
        {
            add
            {
                customControl.ErrorMessageEvent += value;
            }
            remove
            {
                customControl.ErrorMessageEvent -= value;
            }
        }

        /// <summary>
        /// Reads and writes the client-area text of coordinateMouseInput, which is not the same
        /// property as textBox.Text.
        /// </summary>
        public string Text
        {
            get
            {
                return coordinateMouseInput.ClientAreaText;
            }
            set
            {
                coordinateMouseInput.ClientAreaText = value;
            }
        }

        #region IEmbeddableControl Members

        /// <summary>
        /// Returns the live instance, so changes through it affect this control directly. Data
        /// returns a clone instead.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IEmbeddableControlEditData EditData
        {
            get
            {
                return verticalAngleData;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IEmbeddableControlEditData Data
        {
            // The getter synchronizes the text box before cloning. The setter stores its own
            // clone, copies ReadOnly from the data, and reports the change as Manual input.
            get { SynchronizeTextBox(); return (IEmbeddableControlEditData)verticalAngleData.Clone(); }
            set
            {
                ClickLocation = Point3D.Undefined;
                ClickWindow = null;
                SnapUsed = SnapMode.None;
                InputMethod = InputMethod.Manual;
                // The direct cast means any other IEmbeddableControlEditData type throws
                // InvalidCastException.
                verticalAngleData = (VerticalAngleData)((VerticalAngleData)value).Clone();
                ReadOnly = verticalAngleData.IsReadOnly;

                UpdateDisplay();
                OnValueChanged(new ValueChangedEventArgs(InputMethod.Manual));
            }
        }

        #endregion

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IRasterBitmap Image
        {
            get
            {
                return null;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ImageHAlign ImageHAlign
        {
            get
            {
                return ImageHAlign.Right;
            }
        }

        /// <summary>
        /// Writes the formatted value into the text box. If ProcessError returns true, nothing else
        /// runs. With InputMethod None, no formatting happens and only the current status is
        /// reapplied through ShowError. Without an input project, txt stays the current text, so
        /// only the parse flag is reset.
        /// </summary>
        public void UpdateDisplay()
        {
            if (verticalAngleData.ProcessError(textBox))
                return;

            var txt = textBox.Text;

            if (InputMethod != InputMethod.None)
            {
                try
                {
                    if (InputProject != null)
                    {
                        txt = GetFormattedValue();
                    }

                    // Status messages are cleared only when the text actually changes.
                    if ((textBox.Text == txt) == false)
                    {
                        verticalAngleData.StatusMessage = string.Empty;
                        StatusMessage = string.Empty;
                        textBox.Text = txt;
                    }

                    // Reset after writing, because writing Text can call OnTextChanged, which sets
                    // the flag while InputMethod is Keyboard.
                    TextNeedsParsing = false;
                }

                catch (Brimeto.Vce.Interfaces.Units.UnitsException ee)
                {
                    ShowError(ee.Message);
                }
            }
            else
            {
                ShowError(StatusMessage);
            }
        }

        public bool IsParser
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Parses the typed text into verticalAngleData using the same unit precedence as
        /// GetFormattedValue. When alternative text is shown and the box is empty or still holds
        /// it, parsing is skipped without raising an event. Every path that reaches the try block
        /// raises ValueChanged with Keyboard, even after an error.
        /// </summary>
        public void ParseText()
        {
            if (verticalAngleData.ShowAlternativeText)
            {
                if (textBox.Text == string.Empty || textBox.Text == verticalAngleData.AlternativeText)
                {
                    TextNeedsParsing = false;
                    return;
                }
            }

            TextNeedsParsing = false;

            try
            {
                VerticalAngleType newState;

                if (displayUnit != VerticalAngleType.Unspecified)
                { newState = displayUnit; }
                else
                { newState = verticalAngleData.DisplayType; }

                if (newState == VerticalAngleType.Unspecified)
                    newState = VerticalAngleType.Degrees;

                // Parse may throw UnitsException or FormatException, and both are shown as the
                // status message below.
                verticalAngleData.Parse(InputProject, textBox.Text, newState);

                // A successful parse replaces any graphic origin: click location, window and snap
                // details are cleared.
                InputMethod = InputMethod.Keyboard;
                ClickLocation = Point3D.Undefined;
                ClickWindow = null;
                SnapUsed = SnapMode.None;
                SnappedToEntity = 0U;
                verticalAngleData.StatusMessage = string.Empty;
                StatusMessage = string.Empty;
                // Reformatting puts the parsed value back into the text box in its standard
                // format.
                UpdateDisplay();
            }

            catch (Brimeto.Vce.Interfaces.Units.UnitsException ee)
            {
                // The return inside a catch still runs the finally block, so a failed parse is
                // also reported as a keyboard value change.
                ShowError(ee.Message);
                return;
            }

            catch (System.FormatException ee)
            {
                ShowError(ee.Message);
                return;
            }

            finally
            {
                OnValueChanged(new ValueChangedEventArgs(InputMethod.Keyboard));
            }
        }

        /// <summary>
        /// Gets or sets How the Cursor Works
        /// </summary>
        public CursorStyle CursorStyle
        {
            get { return coordinateMouseInput.CursorStyle; }
            set { coordinateMouseInput.CursorStyle = value; }
        }

        /// <summary>
        /// Gets or sets ClickCoordinate.
        /// </summary>
        public Point3D ClickCoordinate
        {
            get { return coordinateMouseInput.ClickCoordinate; }
            set { coordinateMouseInput.ClickCoordinate = value; }
        }

        /// <summary>
        /// Gets or sets the Click Window for the View.
        /// </summary>
        public IViewSupportsCursor ClickWindow
        {
            get { return coordinateMouseInput.ClickWindow; }
            set { coordinateMouseInput.ClickWindow = value; }
        }

        /// <summary>
        /// Gets or sets the SnapUsed.
        /// </summary>
        public Brimeto.Vce.Interfaces.SnapIn.SnapMode SnapUsed
        {
            get { return coordinateMouseInput.SnapUsed; }
            set { coordinateMouseInput.SnapUsed = value; }
        }

        /// <summary>
        /// Property used to identify the last snapped to entity.
        /// </summary>
        public uint SnappedToEntity
        {
            get
            {
                return coordinateMouseInput.SnappedToEntity;
            }
            set
            {
                coordinateMouseInput.SnappedToEntity = value;
            }
        }

        /// <summary>
        /// Gets or sets the TextNeedsParsing.
        /// </summary>
        public bool TextNeedsParsing
        {
            get { return coordinateMouseInput.TextNeedsParsing; }
            set { coordinateMouseInput.TextNeedsParsing = value; }
        }

        /// <summary>
        /// Gets or sets the basis for coordinate input.
        /// </summary>
        public Matrix4D LockedUCS
        {
            get { return coordinateMouseInput.LockedUCS; }
            set { coordinateMouseInput.LockedUCS = value; }
        }

        public bool ProjectionPlaneTransform_Output
        {
            get { return coordinateMouseInput.ProjectionPlaneTransform_Output; }
            set { coordinateMouseInput.ProjectionPlaneTransform_Output = value; }
        }

        public bool ProjectionPlaneTransform_Input
        {
            get { return coordinateMouseInput.ProjectionPlaneTransform_Input; }
            set { coordinateMouseInput.ProjectionPlaneTransform_Input = value; }
        }

        /// <summary>
        /// Gets or sets a value indicatiing whether theis read only
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return coordinateMouseInput.ReadOnly;
            }
            set
            {
                coordinateMouseInput.ReadOnly = value;
            }
        }

        /// <summary>
        /// An empty array means no override. A first element of None disables clicks in
        /// MouseUpInView and hides the crosshair and pick aperture.
        /// </summary>
        public SnapMode[] RunningSnapsOverride
        {
            get
            {
                return coordinateMouseInput.RunningSnapsOverride;
            }
            set
            {
                coordinateMouseInput.RunningSnapsOverride = value;
            }
        }

        public SnapMode[] ReducedRunningSnaps
        {
            get
            {
                return coordinateMouseInput.ReducedRunningSnaps;
            }
        }

        public Point3D ClickLocation
        {
            get
            {
                return coordinateMouseInput.ClickLocation;
            }
            set
            {
                coordinateMouseInput.ClickLocation = value;
            }
        }

        public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform) => coordinateMouseInput.WindowToWorldSpaceTransform(value, untransform);

        public Vector3D WindowToWorldSpaceTransform(Vector3D vec, bool v, Matrix4D ucs) => coordinateMouseInput.WindowToWorldSpaceTransform(vec, v, ucs);

        public void SynchronizeTextBox()
        {
            coordinateMouseInput.SynchronizeTextBox();
        }

        public void OnValueChangedBySnapFeedback(ValueChangedBySnapFeedbackEventArgs e) => coordinateMouseInput.OnValueChangedBySnapFeedback(e);

        public SnappingFilterFuncDelegate SnappingFilterFunc
        {
            get
            {
                return coordinateMouseInput.SnappingFilterFunc;
            }
            set
            {
                coordinateMouseInput.SnappingFilterFunc = value;
            }
        }

        public bool AllowEnterAsInputKey
        {
            get
            {
                return coordinateMouseInput.AllowEnterAsInputKey;
            }
            set
            {
                coordinateMouseInput.AllowEnterAsInputKey = value;
            }
        }

        public string ClientAreaText { get => coordinateMouseInput.ClientAreaText; set => coordinateMouseInput.ClientAreaText = value; }

        public void SelectAll() => coordinateMouseInput.SelectAll();

        public IProject InputProject => mouseInputProperties.InputProject;

        public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform, Matrix4D resultUCS) => coordinateMouseInput.WindowToWorldSpaceTransform(value, untransform, resultUCS);

        public void SetViewUcsCheckCallback(IHaveUcs entity, IProjectInternals project) => coordinateMouseInput.SetViewUcsCheckCallback(entity, project);

        /// <summary>
        /// Keeping the text box content as InvalidText makes VerticalAngleData.Format return the
        /// user's text as typed while the error stands.
        /// </summary>
        private void ShowError(string message)
        {
            verticalAngleData.InvalidText = textBox.Text;
            verticalAngleData.StatusMessage = message;
            StatusMessage = message;
        }

        /// <summary>
        /// Starts with a NaN angle and a Degrees display type.
        /// </summary>
        public IEmbeddableControlEditData CreateNewEditData()
        {
            return new VerticalAngleData();
        }

        public bool OnlyAllowCursorInAnchorPointView
        {
            get
            {
                return onlyAllowCursorInAnchorPointView;
            }
            set
            {
                onlyAllowCursorInAnchorPointView = value;
            }
        }

        public IObservable<ISimpleCursor[]> CursorComponentsObservable
        {
            get
            {
                return cursorComponents;
            }
        }

        /// <summary>
        /// Rebuilding only while observed means the flags and rubber cursors are not updated when
        /// nobody subscribes.
        /// </summary>
        public void DefineCursor()
        {
            if (cursorComponents.HasObservers)
                cursorComponents.OnNext(BuildCursorComponents());
        }

        public bool UseVisualSnaps
        {
            get
            {
                return useVisualSnaps;
            }
            set
            {
                useVisualSnaps = value;
            }
        }

        public Point3D SnappedPoint
        {
            get
            {
                return snappedPoint;
            }
            set
            {
                snappedPoint = value;
            }
        }

        public IObservable<IProject> InputProjectObservable => mouseInput.InputProjectObservable;

        public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs => mouseInput.AllowContextMenuFuncs;

        public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs => mouseInput.AllowMouseInputFuncs;

        /// <summary>
        /// The constructor put ShowMyCursor at the front of this delegate. Assigning a new value
        /// drops it unless the new delegate includes it.
        /// </summary>
        public Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction
        {
            get => mouseInput.ShowCursorAction;
            set => mouseInput.ShowCursorAction = value;
        }

        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction
        {
            get => mouseInput.MouseMoveInViewAction;
            set => mouseInput.MouseMoveInViewAction = value;
        }

        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction
        {
            get => mouseInput.MouseDownInViewAction;
            set => mouseInput.MouseDownInViewAction = value;
        }

        public void DoAutomaticTab() => mouseInput.DoAutomaticTab();

        public void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition) => mouseInput.OnShowGdiCursor(viewCollection, messagingView, mousePosition);

        public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e) => mouseInput.OnMouseMoveInViewEvent(sendingView, e);

        public ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation) => mouseInput.UserFilteredPick(sendingView, pickLocation);

        public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation) => mouseInput.ComputePickAperture(sendingView, pickLocation);

        public ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation) => mouseInput.UnFilteredPick(sendingView, pickLocation);

        public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation) => mouseInput.UnFilteredComponentPick(sendingView, pickLocation);

        public bool KeyboardOnlyInput { get => mouseInputProperties.KeyboardOnlyInput; set => mouseInputProperties.KeyboardOnlyInput = value; }

        public bool AutoTab { get => mouseInputProperties.AutoTab; set => mouseInputProperties.AutoTab = value; }

        public ICoordinateSystemDefinition LockedCoordinateSystem { get => mouseInputProperties.LockedCoordinateSystem; set => mouseInputProperties.LockedCoordinateSystem = value; }

        public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition => mouseInputProperties.LastPickedCoordinateSystemDefinition;

        public List<CoordinateSystemtype> AllowedCStypes { get => mouseInputProperties.AllowedCStypes; set => mouseInputProperties.AllowedCStypes = value; }

        public bool DigitizerInputEnabled { get => mouseInputProperties.DigitizerInputEnabled; set => mouseInputProperties.DigitizerInputEnabled = value; }

        public bool DigitizerStreamingImplemented { get => mouseInputProperties.DigitizerStreamingImplemented; set => mouseInputProperties.DigitizerStreamingImplemented = value; }

        public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc { get => mouseInputProperties.ValidateMouseInputFunc; set => mouseInputProperties.ValidateMouseInputFunc = value; }

        public bool InstallHandlers { get => mouseInputProperties.InstallHandlers; set => mouseInputProperties.InstallHandlers = value; }

        public bool DigitizerUpImplemented { get => mouseInputProperties.DigitizerUpImplemented; set => mouseInputProperties.DigitizerUpImplemented = value; }

        public bool DigitizerDownImplemented { get => mouseInputProperties.DigitizerDownImplemented; set => mouseInputProperties.DigitizerDownImplemented = value; }

        public bool DigitizerRawUpImplemented { get => mouseInputProperties.DigitizerRawUpImplemented; set => mouseInputProperties.DigitizerRawUpImplemented = value; }

        public bool DigitizerRawStreamingImplemented { get => mouseInputProperties.DigitizerRawStreamingImplemented; set => mouseInputProperties.DigitizerRawStreamingImplemented = value; }

        /// <summary>
        /// Occurs when View needs cursor drawn (Show GDI cursor for view).
        /// </summary>
        public event ShowGdiCursorHandler ShowGdiCursor
        {
            add
            {
                mouseInputProperties.ShowGdiCursor += value;
            }
            remove
            {
                mouseInputProperties.ShowGdiCursor -= value;
            }
        }
        /// <summary>
        /// Occurs when the mouse moves in the view.
        /// </summary>
        public event ViewMouseEventHandler MouseMoveInViewEvent
        {
            add
            {
                mouseInputProperties.MouseMoveInViewEvent += value;
            }
            remove
            {
                mouseInputProperties.MouseMoveInViewEvent -= value;
            }
        }

        /// <summary>
        /// Write-only. MouseUpInView sets it on the first click without an anchor and clears it
        /// once a value has been produced.
        /// </summary>
        public MousePosition AutoAnchorPoint
        {
            set
            {
                objectSnapProcessor.AutoAnchorPoint = value;
            }
        }

        /// <summary>
        /// Used by the elevation branch of MouseUpInView. A vector that is neither 2D nor 3D means
        /// no snap.
        /// </summary>
        public Vector3D ProcessObjectSnap(IViewSupportsCursor sendingView, Point point)
        {
            return objectSnapProcessor.ProcessObjectSnap(sendingView, point);
        }

        public Vector3D ProcessDigitizerPick(IViewSupportsCursor digitizerActiveView, DigitizerLocationEventArgs e)
        {
            return objectSnapProcessor.ProcessDigitizerPick(digitizerActiveView, e);
        }

        public void SetImagePath(string imagePath) => iconHandler.SetImagePath(imagePath);

        public void SetImage(IRasterBitmap image) => iconHandler.SetImage(image);

        public IRasterBitmap ControlImage => iconHandler.ControlImage;

        public void ShowControlIcon(bool showIcon) => iconHandler.ShowControlIcon(showIcon);

        /// <summary>
        /// Edit state for one vertical angle: the angle, a reference and a display type, plus the
        /// shared base state (alternative text, invalid text, status and overlay). Format and Parse
        /// treat the stored angle as zenith.
        /// </summary>
        public class VerticalAngleData : EmbeddableControlEditDataBase, ICanReceiveAString
        {
            /// <summary>
            /// A new instance has a NaN angle and reference and a Degrees display type. The
            /// constructor that takes only an angle keeps the Degrees default.
            /// </summary>
            double angleData_Placeholder = double.NaN;
            double referData_Placeholder = double.NaN;
            VerticalAngleType displayUnit_Placeholder = VerticalAngleType.Degrees;

            public VerticalAngleData() { }

            public VerticalAngleData(double Angle, VerticalAngleType DisplayType, string AlternativeText, bool ShowAlternativeText, bool IsUnusedEditor, string StatusMessage, StatusMessageType StatusMessageType, string InvalidText, bool IsValueSet, IAddOverlayGraphics VisualizeSnapIn, string VisualizeCode)
                : base(AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeSnapIn, VisualizeCode)
            {
                this.angleData_Placeholder = Angle;
                this.displayUnit_Placeholder = DisplayType;
            }
            /// <summary>
            /// The setter unboxes with a cast, so a boxed value that is not a double, such as a
            /// boxed int, throws InvalidCastException.
            /// </summary>
            public override object Data { get => angleData_Placeholder; set => angleData_Placeholder = (double)value; }
            public VerticalAngleData(double Angle)
            {
                this.angleData_Placeholder = Angle;
            }
            public VerticalAngleData(double Angle, VerticalAngleType DisplyType)
            {
                this.angleData_Placeholder = Angle;
                this.displayUnit_Placeholder = DisplyType;
            }
            public VerticalAngleData(string AlternativeText, bool ShowAlternativeText)
            {
                this.AlternativeText = AlternativeText;
                this.ShowAlternativeText = ShowAlternativeText;
            }
            public VerticalAngleData(bool IsUnusedEditor) : base(IsUnusedEditor) { }

            public double VerticalAngle
            {
                get
                {
                    return angleData_Placeholder;
                }
                // Clearing InvalidText lets Format show the new value rather than earlier rejected
                // text.
                set
                {
                    InvalidText = string.Empty;
                    StatusMessage = string.Empty;
                    angleData_Placeholder = value;
                }
            }

            public double Reference
            {
                get
                {
                    return referData_Placeholder;
                }
                set
                {
                    referData_Placeholder = value;
                }
            }

            public VerticalAngleType DisplayType
            {
                get
                {
                    return displayUnit_Placeholder;
                }
                set
                {
                    displayUnit_Placeholder = value;
                }
            }

            /// <summary>
            /// Only this overload copies IsReadOnly. No Clone overload passes Reference, so every
            /// clone starts with a NaN reference.
            /// </summary>
            public override object Clone()
            {
                return new VerticalAngleData(VerticalAngle, DisplayType, AlternativeText, ShowAlternativeText,
                                        IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode) { IsReadOnly = this.IsReadOnly };
            }

            public object Clone(double Angle)
            {
                return new VerticalAngleData(Angle, DisplayType, AlternativeText, ShowAlternativeText,
                                        IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode);
            }

            public object Clone(double Angle, bool ShowAlternativeText)
            {
                return new VerticalAngleData(Angle, DisplayType, AlternativeText, ShowAlternativeText,
                                        IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode);
            }

            public object Clone(string AlternativeText, bool ShowAlternativeText)
            {
                return new VerticalAngleData(VerticalAngle, DisplayType, AlternativeText, ShowAlternativeText,
                                        IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode);
            }

            public object Clone(bool IsUnusedEditor)
            {
                return new VerticalAngleData(VerticalAngle, DisplayType, AlternativeText, ShowAlternativeText,
                                        IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode);
            }

            public override string ToString()
            {
                return angleData_Placeholder.ToString();
            }

            /// <summary>
            /// Precedence: alternative text when shown, then any invalid text, and only then the
            /// zenith value formatted into outunit, with Unspecified treated as Degrees.
            /// </summary>
            public string Format(IProject project, Brimeto.Vce.Units.VerticalAngleFormatProperties property, VerticalAngleType outunit)
            {
                if (ShowAlternativeText == true)
                    return AlternativeText;

                if (InvalidText.Length > 0)
                    return InvalidText;

                if (outunit == VerticalAngleType.Unspecified)
                {
                    outunit = VerticalAngleType.Degrees;
                }

                return ((Brimeto.Vce.Units.VerticalAngle)project.Units.VerticalAngle).Format(VerticalAngleType.Zenith, angleData_Placeholder, property, outunit);
            }

            /// <summary>
            /// Alternative text that is still unchanged returns NaN and keeps the stored value.
            /// Otherwise the angle is reset to NaN first, so empty text leaves NaN, and non-empty
            /// text is parsed with zenith as the result type. The display type comes from the
            /// parsed text or, failing that, from the validated default.
            /// </summary>
            public double Parse(IProject project, string text, VerticalAngleType defaultAngleType)
            {
                if (ShowAlternativeText && text == AlternativeText)
                    return double.NaN;

                ShowAlternativeText = false;

                try
                {
                    this.angleData_Placeholder = double.NaN;

                    if (text.Length != 0)
                    {
                        Brimeto.Vce.Units.VerticalAngleParsedInformation vaP =
                            ((Brimeto.Vce.Units.VerticalAngle)project.Units.VerticalAngle).Parse(text,
                                defaultAngleType, AngularType.Degrees, double.NaN,
                                VerticalAngleType.Zenith, AngularType.DecimalDegrees,
                                Brimeto.Vce.Units.NumericParseProperties.DefaultProperties);

                        angleData_Placeholder = vaP.Value;

                        // A type named in the text wins; for example, text parsed as Elevation
                        // sets DisplayType to Elevation even when the default was Degrees.
                        if (vaP.VerticalAngleType != VerticalAngleType.Unspecified)
                            this.displayUnit_Placeholder = vaP.VerticalAngleType;
                        else
                            this.displayUnit_Placeholder = ((Brimeto.Vce.Units.VerticalAngle)project.Units.VerticalAngle).Validate(defaultAngleType);
                    }
                }

                catch (Brimeto.Vce.Interfaces.Units.UnitsException)
                {
                    // The rejected text and a generic message are recorded before rethrowing, so
                    // callers that catch the exception still find both on the data.
                    InvalidText = text;
                    StatusMessage = ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueIsNotValid;
                    throw;
                }
                InvalidText = string.Empty;
                return angleData_Placeholder;
            }

            /// <summary>
            /// Any exception during Parse leaves the angle NaN and returns this instance. On a
            /// UnitsException, the invalid text and status that Parse recorded stay in place.
            /// </summary>
            public object SetValueByString(IProject project, string text)
            {
                try
                {
                    Parse(project, text, this.displayUnit_Placeholder);
                }
                catch
                {
                    angleData_Placeholder = double.NaN;
                }

                return this;
            }
        }
    }
}
