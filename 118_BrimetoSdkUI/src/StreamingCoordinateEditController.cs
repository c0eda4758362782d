using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using Brimeto.DiskIO;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI;
using ViewCursorType = Brimeto.Sdk.UserInterfaces.ViewCursorType;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Controller for a coordinate entry that collects a stream of points picked with the mouse or a digitizer,
    /// holding back points that fall inside the circle or tube filter around the anchor.
    /// </summary>
    public class StreamingCoordinateEditController :
        ICustomControl,
        IStreamingCoordinateEditControl,
        IMouseInputProperties,
        ISupportMouseInput,
        IAllowCoordinateMouseInput,
        IAllowTextBoxInput,
        ISupportCoordinateMouseInput,
        ISupportTextBoxInput,
        IValueChangedBySnapFeedbackEventHandler
    {
        private const int StreamedMismatchAllowance = 2;
        private const int SnapObjectBoxDimension = 2;

        private readonly ICustomControl customControl;
        private readonly IAllowCoordinateMouseInput coordinateMouseInput;
        private readonly IFocusable focusable;
        private readonly ITextBoxAdapter textBox;
        private readonly IClientSupport clientSupport;
        private readonly IAllowMouseInput mouseInput;
        private readonly IMouseInputProperties mouseInputProperties;
        private readonly ValueChangedBySnapFeedbackImplementation valueChangedBySnapFeedback;

        private uint hits;
        private Filters filter;
        private bool burstMode;
        private bool mouseDown;
        private bool digitizerActive;
        private Point3D anchorPoint = Point3D.Undefined;
        private Point3D previousAnchorPoint = Point3D.Undefined;
        private Vector3D anchorVector = new Vector3D(double.NaN, double.NaN, double.NaN);
        private Vector3D previousAnchorVector = new Vector3D(double.NaN, double.NaN, double.NaN);
        private double circleRadius = double.NaN;
        private double tubeLength = double.NaN;
        private double tubeWidth = double.NaN;
        private object orientationSource;
        private readonly List<Point3D> cachedCoordinates = new List<Point3D>();
        private readonly List<Point> cachedPoints = new List<Point>();
        private Point previousPoint = new Point(-1, -1);
        private Point lastPoint = new Point(-1, -1);
        private const double dotCountingTolerance = 0.0005;
        private const double burstModeTolerance = 0.0005;
        private bool adjustByAnchor; private Point3D lastCoordinate = Point3D.Undefined;

        // ReSharper disable once TooManyDependencies
        /// <summary>
        /// Constructor injected requirements
        /// </summary>
        /// <param name="control">the view control hosting this controller</param>
        /// <param name="focusable">interface allowing focus for parent window and keyboard only digitizer input </param>
        /// <param name="validate">interface allowing validation</param>
        /// <param name="textBox">interface supporting control of a parent BrimetoUI TextBox</param>
        /// <param name="statusDisplay">interface supporting control of a status bar in a containing dialog</param>
        /// <param name="nextControlAction">action to find next control in containng dialog</param>
        /// <param name="loaderAndUnloader">interface to code that loads/unloads digitizer event handler</param>
        /// <param name="clientSupport">interface giving access to the digitizer, gestures and input settings</param>
        public StreamingCoordinateEditController(object control, IFocusable focusable, IValidate validate,
            ITextBoxAdapter textBox, IDisplayStatus statusDisplay, Action nextControlAction,
            IHandleLoadedAndUnloaded loaderAndUnloader, IClientSupport clientSupport)
        {
            orientationSource = control;
            valueChangedBySnapFeedback = new ValueChangedBySnapFeedbackImplementation(orientationSource);
            customControl = new CustomControlControllerImplementation(
                                orientationSource ?? this, ControllerStrings.StreamingCoordinateEdit_Name,
                                () => ControllerStrings.StreamingCoordinateEdit_ToolTip, focusable, statusDisplay);
            MouseInputComponent mouseInputComponent = new MouseInputComponent(orientationSource, clientSupport,
                nextControlAction, focusable, loaderAndUnloader, this, null);
            mouseInput = mouseInputComponent;
            mouseInputProperties = mouseInputComponent;
            coordinateMouseInput = new CoordinateMouseInputComponent(this.mouseInput,
                this.mouseInputProperties, this, textBox, validate, this, loaderAndUnloader,
                clientSupport, orientationSource);
            this.mouseInput.ShowCursorAction += displayCursor;
            this.mouseInput.MouseDownInViewAction = pressedInView;
            this.mouseInput.MouseMoveInViewAction = movedInView;
            this.mouseInput.AllowMouseInputFuncs.Clear();
            this.mouseInput.AllowMouseInputFuncs.Add(allowNonGeocentricView);
            this.mouseInput.AllowContextMenuFuncs.Clear();
            this.mouseInput.AllowContextMenuFuncs.Add(allowContextMenu);
            this.focusable = focusable;
            this.textBox = textBox;
            this.clientSupport = clientSupport;
        }

        /// <summary>
        /// Filter controlling snap point selection near filter path
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Filters Filter
        {
            get => filter;
            set
            {
                if (filter == value) return;
                filter = value;
                if (focusable.Focused)
                    clientSupport.GestureDispatcher.RedisplayCursor();
            }
        }

        /// <summary>
        /// Radius of filter circle
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double CircleRadius
        {
            get => circleRadius;
            set
            {
                if (circleRadius == value) return;
                circleRadius = value;
                if (focusable.Focused)
                    clientSupport.GestureDispatcher.RedisplayCursor();
            }
        }

        /// <summary>
        /// Length of filter path
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double TubeLength
        {
            get => tubeLength;
            set
            {
                if (tubeLength == value) return;
                tubeLength = value;
                if (focusable.Focused)
                    clientSupport.GestureDispatcher.RedisplayCursor();
            }
        }

        /// <summary>
        /// Width of filter path
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double TubeWidth
        {
            get => tubeWidth;
            set
            {
                if (tubeWidth == value) return;
                tubeWidth = value;

                if (focusable.Focused)
                    clientSupport.GestureDispatcher.RedisplayCursor();
            }
        }

        /// <summary>
        /// Last coordinate processed by this class
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point3D Coordinate
        {
            get
            {
                if (coordinateMouseInput.ProjectionPlaneTransform_Output)
                    if (coordinateMouseInput.LockedUCS != null)
                        return
                            coordinateMouseInput.WindowToWorldSpaceTransform(lastCoordinate, false);
                return lastCoordinate;
            }
        }

        /// <summary>
        /// True if the last coordinate was flagged as close to the filter path
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CoordinateCloseToFilteredPoint { get; private set; }

        /// <summary>
        /// Reset all state
        /// </summary>
        public void Clear()
        {
            hits = 0;
            ClickWindow = null;
            SetCoordinate(Point3D.Undefined, InputMethod.Keyboard);
            UpdateDisplay();
        }

        /// <summary>
        /// Set up the last coordinate and tell any listeners that a new value is present
        /// </summary>
        /// <param name="lastCoordinate">new coordinate</param>
        /// <param name="inputMethod">as per <see cref="CustomControlControllerImplementation.OnValueChanged"/></param>
        public void SetCoordinate(Point3D lastCoordinate, InputMethod inputMethod)
        {
            SetCoordinate(lastCoordinate, inputMethod, false);
        }

        /// <summary>
        /// Set up the last coordinate and tell any listeners that a new value is present
        /// </summary>
        /// <param name="lastCoordinate">new coordinate</param>
        /// <param name="inputMethod">as per <see cref="CustomControlControllerImplementation.OnValueChanged"/></param>
        /// <param name="closeToFiltered">Is the coordinate close to filter points</param>
        public void SetCoordinate(Point3D lastCoordinate, InputMethod inputMethod, bool closeToFiltered)
        {
            this.CoordinateCloseToFilteredPoint = closeToFiltered;
            this.lastCoordinate = lastCoordinate;
            if (coordinateMouseInput.ProjectionPlaneTransform_Input)
                if (coordinateMouseInput.LockedUCS != null)
                    this.lastCoordinate = coordinateMouseInput.WindowToWorldSpaceTransform(lastCoordinate, false);
            if (this.lastCoordinate.IsUndefined)
                hits = 0;
            else if (!CoordinateCloseToFilteredPoint)
                ++hits;

            UpdateDisplay();

            OnValueChanged(new ValueChangedEventArgs(inputMethod));
        }

        /// <summary>
        /// Allows a client to use mouse up in the dialog to pick points.
        /// </summary>
        public event PostMouseUpInViewDelegate PostMouseUpInViewEvent;

        /// <summary>
        /// Deal with a digitizer button release (Ignored)
        /// </summary>
        /// <param name="sender">a digitizer</param>
        /// <param name="e">data from <see cref="DigitizerRawEventArgs"/> what button and state what modifier keys are in play</param>
        public void DigitizerRawUp(object sender, DigitizerRawEventArgs e)
        {
        }

        /// <summary>
        /// Deal with a streamed digitizer location while no mouse button is held
        /// </summary>
        /// <param name="digitizerActiveView">which window is being affected</param>
        /// <param name="e">data from <see cref="DigitizerLocationEventArgs"/> what button and state what modifier keys are in play</param>
        public void DigitizerStreaming(IViewSupportsCursor digitizerActiveView, DigitizerLocationEventArgs e)
        {
            if (mouseDown)
                return;

            var location = e.LocationInView;
            if (!digitizerActive)
            {
                if ((e.Buttons & DigitizerButtons.One) == 0)
                    return;

                // first press of the digitizer button starts a stream
                CoordinateCloseToFilteredPoint = false;
                SetCoordinate(location, InputMethod.Digitizer);
                burstMode = true;
                cachedCoordinates.Clear();
                cachedPoints.Clear();
                digitizerActive = true;
                return;
            }

            if ((e.Buttons & DigitizerButtons.One) == 0)
            {
                // on release the held back coordinates are kept unless the release is on top of the last pick
                if (burstMode)
                {
                    Point3D previousCoordinate = lastCoordinate;
                    if (!previousDotTest(ref previousCoordinate, ref location, dotCountingTolerance))
                    {
                        foreach (Point3D coordinate in cachedCoordinates)
                            SetCoordinate(coordinate, InputMethod.Digitizer);

                        cachedCoordinates.Clear();
                        if (!Point3D.IsDuplicate(ref lastCoordinate, ref location))
                            SetCoordinate(location, InputMethod.Digitizer,
                                previousDotTest(ref lastCoordinate, ref location, dotCountingTolerance));
                    }

                    cachedCoordinates.Clear();
                    burstMode = false;
                }
                else if (!Point3D.IsDuplicate(ref lastCoordinate, ref location))
                    SetCoordinate(location, InputMethod.Digitizer,
                        previousDotTest(ref lastCoordinate, ref location, dotCountingTolerance));

                digitizerActive = false;
            }
            else if (burstMode)
            {
                if (previousDotTest(ref lastCoordinate, ref location, burstModeTolerance))
                {
                    // still close to the initial hit - hold the point back
                    if (interestTest(ref location))
                        cachedCoordinates.Add(location);
                }
                else
                {
                    foreach (Point3D coordinate in cachedCoordinates)
                        SetCoordinate(coordinate, InputMethod.Digitizer);

                    cachedCoordinates.Clear();
                    if (swingAndAnchor(ref anchorPoint, ref anchorVector, ref location))
                        SetCoordinate(location, InputMethod.Digitizer);
                    burstMode = false;
                }
            }
            else if (swingAndAnchor(ref anchorPoint, ref anchorVector, ref location))
                SetCoordinate(location, InputMethod.Digitizer);
        }

        /// <summary>
        /// Deal with first pick down (unused)
        /// </summary>
        /// <param name="relatedview">irrelevant</param>
        /// <param name="e">irrelevant</param>
        public void DigitizerDown(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        /// <summary>
        /// Deal with digitizer button released (unused)
        /// </summary>
        /// <param name="relatedview">irrelevant</param>
        /// <param name="e">irrelevant</param>
        public void DigitizerUp(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        private void firePostMouseUpInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            if (this.PostMouseUpInViewEvent != null)
                PostMouseUpInViewEvent(sendingView, e);
        }

        private bool usingPreviousPosition()
        {
            if (AdjustByAnchorPoint)
                if (!AnchorPoint.IsUndefined)
                    return true;
            return false;
        }

        private void setLastPickAndUpdateDisplay(Point3D coordinate, Point point, bool closeToFiltered)
        {
            lastPoint = point;
            SetCoordinate(coordinate, InputMethod.Digitizer, closeToFiltered);
        }

        private bool previousDotTest(ref Point first, ref Point second, int tolerance)
        {
            if (System.Math.Abs(second.X - first.X) <= tolerance)
                return System.Math.Abs(second.Y - first.Y) > tolerance == false;
            return false;
        }

        private bool previousDotTest(ref Point3D first, ref Point3D second, double tolerance)
        {
            double scale = convertPixelsToWorld();
            if (!double.IsNaN(scale))
                return Line2D.Length(ref first, ref second) <= tolerance * scale;
            return Point3D.IsDuplicate(ref first, ref second);
        }

        private double convertPixelsToWorld()
        {
            IDigitizerManager digitizerManager = clientSupport.DigitizerManager;
            if (digitizerManager.GetInfo() == null)
                return double.NaN;
            if (!digitizerManager.IsOriented)
                return double.NaN;
            return digitizerManager.Orientation.Scale;
        }

        private bool interestTest(ref Point3D candidate)
        {
            Point3D last = (cachedCoordinates.Count <= 0)
                ? lastCoordinate
                : cachedCoordinates[cachedCoordinates.Count - 1];
            Vector3D direction = new Vector3D(0.0, 0.0, 0.0);
            if (cachedCoordinates.Count == 1)
                direction = new Vector3D(last.X - lastCoordinate.X, last.Y - lastCoordinate.Y, 0.0);
            else if (cachedCoordinates.Count > 1)
                direction = new Vector3D(last.X - cachedCoordinates[cachedCoordinates.Count - 2].X,
                    last.Y - cachedCoordinates[cachedCoordinates.Count - 2].Y, 0.0);

            return swingAndAnchor(ref last, ref direction, ref candidate);
        }

        private bool swingAndAnchor(ref Point3D origin, ref Vector3D direction, ref Point3D candidate)
        {
            if (!origin.IsUndefined)
            {
                if (filter == Filters.Circle)
                {
                    if (!double.IsNaN(circleRadius) && Line2D.Length(ref origin, ref candidate) > circleRadius)
                        return true;
                    return false;
                }

                if (double.IsNaN(direction.Length) || direction.Length == 0.0)
                {
                    if (!double.IsNaN(tubeLength) && Line2D.Length(ref origin, ref candidate) > tubeLength)
                        return true;
                    return false;
                }

                if (direction.Length > 0.0 && !double.IsNaN(tubeLength) && !double.IsNaN(tubeWidth))
                {
                    Vector3D unitDirection = new Vector3D(direction.X, direction.Y, direction.Z);
                    unitDirection.Normalize();
                    var along = System.Math.Abs(Line2D.TAtPoint(ref origin, ref unitDirection, ref candidate, 0.0005));
                    var across = Line2D.Distance2ToPoint(ref origin, ref unitDirection, ref candidate);
                    across = System.Math.Sqrt(across);
                    if (along > tubeLength)
                        return true;
                    if (across > tubeWidth / 2.0)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Deal with a mouse button release in a view, completing the picked stream
        /// </summary>
        /// <param name="sendingView">view the mouse was released in</param>
        /// <param name="e">mouse data</param>
        public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            if (digitizerActive)
                return;
            if (!mouseDown || e.Button != eMouseButtons.Left)
                return;

            var projection = sendingView as I2DProjection;
            var location = projection.ConvertPageToProject(new Point3D(e.X, e.Y));
            var point = e.Location;
            ClickWindow = sendingView;
            if (usingPreviousPosition())
            {
                var adjustedPoint = new Point(e.X, e.Y);
                AdjustedPointMode mode;
                if (clientSupport.AdjustCursorPointByAnchorPosition(sendingView,
                    PreviousAnchorPoint, AnchorPoint, ref adjustedPoint, out mode))
                {
                    location = projection.ConvertPageToProject(new Point3D(adjustedPoint.X, adjustedPoint.Y));
                    point = adjustedPoint;
                }
            }

            if (burstMode)
            {
                var releasePoint = e.Location;
                if (!previousDotTest(ref previousPoint, ref releasePoint, StreamedMismatchAllowance))
                {
                    for (int index = 0; index < cachedCoordinates.Count; index++)
                        setLastPickAndUpdateDisplay(cachedCoordinates[index], cachedPoints[index], false);
                    if (!Point3D.IsDuplicate(ref lastCoordinate, ref location))
                        setLastPickAndUpdateDisplay(location, point,
                            previousDotTest(ref lastPoint, ref point, StreamedMismatchAllowance));
                }

                cachedCoordinates.Clear();
                cachedPoints.Clear();
                burstMode = false;
            }
            else if (!Point3D.IsDuplicate(ref lastCoordinate, ref location))
                setLastPickAndUpdateDisplay(location, point,
                    previousDotTest(ref lastPoint, ref point, StreamedMismatchAllowance));

            mouseDown = false;
            firePostMouseUpInViewEvent(sendingView, e);
        }

        private void pressedInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            if (digitizerActive)
                return;
            if (mouseDown || e.Button != eMouseButtons.Left)
                return;

            var projection = sendingView as I2DProjection;
            var location = projection.ConvertPageToProject(new Point3D(e.X, e.Y));
            var point = e.Location;
            ClickWindow = sendingView;
            if (usingPreviousPosition())
            {
                var adjustedPoint = new Point(e.X, e.Y);
                AdjustedPointMode mode;
                if (clientSupport.AdjustCursorPointByAnchorPosition(sendingView, PreviousAnchorPoint,
                    AnchorPoint, ref adjustedPoint, out mode))
                {
                    location = projection.ConvertPageToProject(new Point3D(adjustedPoint.X, adjustedPoint.Y));
                    point = adjustedPoint;
                }
            }

            setLastPickAndUpdateDisplay(location, point, false);
            burstMode = true;
            cachedCoordinates.Clear();
            cachedPoints.Clear();
            previousPoint = e.Location;
            mouseDown = true;
        }

        private void movedInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            if (digitizerActive)
                return;
            if (!mouseDown)
                return;

            var projection = sendingView as I2DProjection;
            var location = projection.ConvertPageToProject(new Point3D(e.X, e.Y));
            var point = e.Location;
            if (usingPreviousPosition())
            {
                var adjustedPoint = new Point(e.X, e.Y);
                AdjustedPointMode mode;
                if (clientSupport.AdjustCursorPointByAnchorPosition(sendingView, PreviousAnchorPoint,
                    AnchorPoint, ref adjustedPoint, out mode))
                {
                    location = projection.ConvertPageToProject(new Point3D(adjustedPoint.X, adjustedPoint.Y));
                    point = adjustedPoint;
                }
            }

            if (burstMode)
            {
                if (previousDotTest(ref lastPoint, ref point, StreamedMismatchAllowance))
                {
                    // still close to the initial pick - hold the point back
                    if (interestTest(ref location))
                    {
                        cachedCoordinates.Add(location);
                        cachedPoints.Add(point);
                    }

                    return;
                }

                for (int index = 0; index < cachedCoordinates.Count; index++)
                    setLastPickAndUpdateDisplay(cachedCoordinates[index], cachedPoints[index], false);
                cachedCoordinates.Clear();
                cachedPoints.Clear();
                if (swingAndAnchor(ref anchorPoint, ref anchorVector, ref location))
                    setLastPickAndUpdateDisplay(location, point, false);
                burstMode = false;
            }
            else if (swingAndAnchor(ref anchorPoint, ref anchorVector, ref location))
                setLastPickAndUpdateDisplay(location, point, false);
        }

        public IMenuItemController[] GetContextMenuItems(IViewSupportsCursor sendingView, Point clickPosition,
            ICollectionOfEntities alternativeSelection)
        {
            if (sendingView is ISnapCategorySupport snapCategorySupport)
            {
                var item = ((IRenderedModel) sendingView).ViewContainer as ISpacialContainer;
                var mousePosition = new MousePosition(sendingView, AnchorPoint);
                var objArray = new object[] { item.CoordinateSystemDefinition, mousePosition };
                return snapCategorySupport.
                    ProvideSnapMenuItems(SnappingCategory.ExplicitCoordinate, snapHelperSimple, objArray);
            }

            return new MenuItemController[0];
        }

        private void snapHelperSimple(object sender, EventArgs e)
        {
            ExplicitSnapCoordinate explicitSnapCoordinate = e as ExplicitSnapCoordinate;
            if (sender is ICmdUIBase item)
                if (explicitSnapCoordinate != null)
                    if (explicitSnapCoordinate.Coordinate.Dimensions >= 2)
                    {
                        valueChangedBySnapFeedback.OnPrepareForValueChangedBySnapFeedback(new EventArgs());
                        ClickWindow = item.ClickWindow;
                        Point3D coordinate = Point3D.Undefined;
                        if (explicitSnapCoordinate.CoordinateSystem != null)
                            coordinate = explicitSnapCoordinate.Coordinate;

                        SetCoordinate(coordinate, explicitSnapCoordinate.InputMethod);
                    }
        }

        private void displayCursor(ICollection viewCollection, IViewSupportsCursor view, Point mousePosition, ShowCursorArgs args)
        {
            if (args.Handled)
                return;

            view.HostCursor = ViewCursorType.None;
            List<ISimpleCursor> simpleCursorList = new List<ISimpleCursor>();
            simpleCursorList.Add(new CrossHairCursor(clientSupport.InputSettings, null));
            if (mouseDown || digitizerActive)
            {
                I2DProjection projection = view as I2DProjection;
                Point3D origin = projection.ConvertProjectToPage(new Point3D(0.0, 0.0, 0.0));
                bool anchorDefined = anchorPoint.Is2D || anchorPoint.Is3D;
                if (filter == Filters.Circle)
                {
                    if (circleRadius > 0.0 && anchorDefined)
                    {
                        Point3D radiusPoint = projection.ConvertProjectToPage(new Point3D(circleRadius, 0.0, 0.0));
                        int radius = (int)Line2D.Length(ref origin, ref radiusPoint);
                        if (radius > OptionsManager.GetInt(DesignerSettingsKey.CursorType, 3))
                        {
                            Point3D center = projection.ConvertProjectToPage(anchorPoint);
                            simpleCursorList.Add(new FixedCircleCursor(new Point((int)center.X, (int)center.Y), radius,
                                clientSupport.InputSettings, null));
                        }
                    }
                }
                else if (tubeLength > 0.0 && tubeWidth > 0.0 && anchorDefined)
                {
                    int minimumSize = OptionsManager.GetInt(DesignerSettingsKey.CursorType, 3);
                    if (double.IsNaN(anchorVector.Length) || anchorVector.Length == 0.0)
                    {
                        Point3D lengthPoint = projection.ConvertProjectToPage(new Point3D(tubeLength, 0.0, 0.0));
                        int radius = (int)Line2D.Length(ref origin, ref lengthPoint);
                        if (radius > minimumSize)
                        {
                            Point3D center = projection.ConvertProjectToPage(anchorPoint);
                            simpleCursorList.Add(new FixedCircleCursor(
                                new Point((int)center.X, (int)center.Y), radius, clientSupport.InputSettings,
                                null));
                        }
                    }
                    else if (anchorVector.Length > 0.0)
                    {
                        Point3D lengthPoint = projection.ConvertProjectToPage(new Point3D(tubeLength, 0.0, 0.0));
                        var lengthPixels = (int)Line2D.Length(ref origin, ref lengthPoint);
                        Point3D widthPoint = projection.ConvertProjectToPage(new Point3D(tubeWidth, 0.0, 0.0));
                        var widthPixels = (int)Line2D.Length(ref origin, ref widthPoint);
                        if (lengthPixels > minimumSize && widthPixels > minimumSize)
                        {
                            Vector3D forward = anchorVector;
                            forward.Length = tubeLength;
                            Vector3D backward = forward;
                            backward.Rotate180();
                            Vector3D side = anchorVector;
                            side.Length = tubeWidth / 2.0;
                            side.Rotate90(Side.Left);
                            Vector3D otherSide = side;
                            otherSide.Rotate180();
                            var list = new List<Point>();
                            list.Add(calculateLinePoint(projection, anchorPoint, forward, otherSide));
                            list.Add(calculateLinePoint(projection, anchorPoint, forward, side));
                            list.Add(calculateLinePoint(projection, anchorPoint, backward, side));
                            list.Add(calculateLinePoint(projection, anchorPoint, backward, otherSide));
                            simpleCursorList.Add(new FixedPolylineCursor(list, true, clientSupport.InputSettings,
                                null));
                        }
                    }
                }
            }

            foreach (ISimpleCursor simpleCursor in simpleCursorList)
                clientSupport.GestureDispatcher.PushVisibleCursor(simpleCursor.Show(viewCollection, view, mousePosition));

            OnShowGdiCursor(viewCollection, view, mousePosition);
            args.Handled = true;
        }

        private Point calculateLinePoint(I2DProjection projection, Point3D basePoint, Vector3D first, Vector3D second)
        {
            Point3D point3D =
                projection.ConvertProjectToPage(new Point3D(basePoint.X + first.X + second.X,
                    basePoint.Y + first.Y + second.Y, basePoint.Z + first.Z + second.Z));
            return new Point((int)point3D.X, (int)point3D.Y);
        }

        public void DoAutomaticTab()
        {
            mouseInput.DoAutomaticTab();
        }

        private bool allowNonGeocentricView(IViewSupportsCursor view)
        {
            if (view == null)
                return false;
            if (CheckWrongUCS(view))
                return false;
            if (!(view is I2DProjection))
                return false;
            IRenderedModel renderedModel = view as IRenderedModel;
            if (renderedModel == null)
                return false;
            ISpacialContainer container = renderedModel.ViewContainer as ISpacialContainer;
            if (container == null)
                return false;
            if (AllowedCStypes.Count > 0)
                if (!AllowedCStypes.Contains(container.CoordinateSystemDefinition.CSType))
                    return false;
            if (LockedCoordinateSystem != null)
            {
                if (LockedCoordinateSystem.ContainerSerial != container.CoordinateSystemDefinition.ContainerSerial)
                    return false;

                return true;
            }

            return true;
        }

        private bool allowContextMenu(IViewSupportsCursor view)
        {
            if (!allowNonGeocentricView(view))
                return false;
            if (clientSupport.InputSettings.CommandLauncher == null)
                return false;
            return true;
        }

        public void DigitizerRawStreaming(object sender, DigitizerRawEventArgs e)
        {
        }

        /// <summary>
        /// Synonym of <see cref="IAllowMouseInput.AllowMouseInputFuncs"/>
        /// </summary>
        public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs => mouseInput.AllowMouseInputFuncs;

        /// <summary>
        /// Like <see cref="StreamingCoordinateEditController.ShowGdiCursor"/>, but called explicitly
        /// </summary>
        /// <param name="viewCollection">collection of all views</param>
        /// <param name="messagingView">current view in use</param>
        /// <param name="mousePosition">where the cursor is for the message view</param>
        public void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
        {
            mouseInput.OnShowGdiCursor(viewCollection, messagingView, mousePosition);
        }

        /// <summary>
        /// This is a very expensive routine called frequently and should only be used sparingly - consider using a low volume event instead
        /// </summary>
        /// <param name="sendingView">The view firing the event - used to retrieve the view container (find Scene for it) and to identify the view to the framework. If the DigitizerEventsImplemented to true then this parameter will be null when this is called in response to a digitizer event even when the digitizer is active.</param>
        /// <param name="e">a filtered wrapper around <see cref="MouseEventArgs"/></param>
        public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            mouseInput.OnMouseMoveInViewEvent(sendingView, e);
        }

        /// <summary>
        /// Does a filtered picking of the view
        /// </summary>
        /// <param name="sendingView">defines the <see cref="ViewContainer"/>+<see cref="Scene"/>+view rending transform to use</param>
        /// <param name="pickLocation">the top left portion of the box to pick</param>
        /// <returns>collection of things that passed the filter</returns>
        public ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return mouseInput.UserFilteredPick(sendingView, pickLocation);
        }

        /// <summary>
        /// Computes the aperture box to use for pick based on the current pick box size
        /// </summary>
        /// <param name="sendingView">defines the <see cref="ViewContainer"/>+<see cref="Scene"/>+view rending transform to use</param>
        /// <param name="pickLocation">the top left portion of the box to pick</param>
        /// <returns>A box around the pick location</returns>
        public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return mouseInput.ComputePickAperture(sendingView, pickLocation);
        }

        /// <summary>
        /// Does unfiltered picking of the view
        /// </summary>
        /// <param name="sendingView">defines the <see cref="ViewContainer"/>+<see cref="Scene"/>+view rending transform to use</param>
        /// <param name="pickLocation">the top left portion of the box to pick</param>
        /// <returns>collection of things that passed the filter</returns>
        public ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return mouseInput.UnFilteredPick(sendingView, pickLocation);
        }

        /// <summary>
        /// A pick that gets components on the picked entities as well
        /// The meaning of the dictionary value is left up to the client.
        /// </summary>
        /// <param name="sendingView">defines the <see cref="ViewContainer"/>+<see cref="Scene"/>+view rending transform to use</param>
        /// <param name="pickLocation">the top left portion of the box to pick</param>
        /// <returns>A dictionary keyed on the entity id and whose values indicate the filtered components on these entities</returns>
        public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView,
            Point pickLocation)
        {
            return mouseInput.UnFilteredComponentPick(sendingView, pickLocation);
        }

        /// <summary>
        /// <see cref="InputSettings.LockedUCS"/>
        /// </summary>
        /// <param name="view">Which view to check the tilt for</param>
        /// <returns>True where the checked view is drawn in a UCS suitably different from that of <see cref="InputSettings.LockedUCS"/></returns>
        public bool CheckWrongUCS(IViewSupportsCursor view)
        {
            if (coordinateMouseInput.LockedUCS == null)
                return false;
            if (view.UCSToWorld == null)
            {
                if (LockedUCS.IsIdentity)
                    return false;
                return true;
            }

            if (UCSHelper.GetUcsTiltToEachOther(coordinateMouseInput.LockedUCS.Row(2), view.UCSToWorld) !=
                UCSHelper.UcsTilt.None)
                return true;
            return false;
        }

        /// <summary>
        /// See <see cref="ISupportMouseInput.AnchorPoint"/>
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point3D AnchorPoint
        {
            get => anchorPoint;
            set
            {
                var point3D = value;
                if (coordinateMouseInput.LockedUCS != null && anchorPoint.Is3D && point3D.Is3D)
                {
                    if (Point3D.IsDuplicate3D(ref anchorPoint, ref point3D, 0.0005))
                        return;
                }
                else if (Point3D.IsDuplicate2D(ref anchorPoint, ref point3D))
                    return;

                anchorPoint = point3D;
                if (focusable.Focused)
                    clientSupport.GestureDispatcher.RedisplayCursor();
            }
        }

        /// <summary>
        /// Records the previous member value of <see cref="ISupportMouseInput.AnchorPoint"/>
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point3D PreviousAnchorPoint
        {
            get => previousAnchorPoint;
            set
            {
                var point3D = Point3D.Undefined;
                point3D = value;
                if (coordinateMouseInput.LockedUCS != null && previousAnchorPoint.Is3D && point3D.Is3D)
                {
                    if (Point3D.IsDuplicate3D(ref previousAnchorPoint, ref point3D, 0.0005))
                        return;
                }
                else if (Point3D.IsDuplicate2D(ref previousAnchorPoint, ref point3D))
                    return;

                previousAnchorPoint = point3D;
                if (focusable.Focused)
                    clientSupport.GestureDispatcher.RedisplayCursor();
            }
        }

        /// <summary>
        /// See <see cref="ISupportMouseInput.AnchorVector"/>
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Vector3D AnchorVector
        {
            get => anchorVector;
            set
            {
                anchorVector = value;
                if (focusable.Focused)
                    clientSupport.GestureDispatcher.RedisplayCursor();
            }
        }

        /// <summary>
        /// Records the previous member value of <see cref="ISupportMouseInput.AnchorVector"/>
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Vector3D PreviousAnchorVector
        {
            get => previousAnchorVector;
            set
            {
                previousAnchorVector = value;
                if (focusable.Focused)
                    clientSupport.GestureDispatcher.RedisplayCursor();
            }
        }

        /// <summary>
        /// Combined equivalent to sequenced assignments to <see cref="StreamingCoordinateEditController.AnchorPoint"/> and <see cref="StreamingCoordinateEditController.AnchorVector"/>
        /// </summary>
        /// <param name="anchorPoint"><see cref="StreamingCoordinateEditController.AnchorPoint"/></param>
        /// <param name="anchorVector"><see cref="StreamingCoordinateEditController.AnchorVector"/></param>
        public void SetAnchor(Point3D anchorPoint, Vector3D anchorVector)
        {
            if (coordinateMouseInput.LockedUCS != null && this.anchorPoint.Is3D && anchorPoint.Is3D)
            {
                if (Point3D.IsDuplicate3D(ref this.anchorPoint, ref anchorPoint, 0.0005) == false)
                    this.anchorPoint = anchorPoint;
            }
            else if (Point3D.IsDuplicate2D(ref this.anchorPoint, ref anchorPoint) == false)
                this.anchorPoint = anchorPoint;

            this.anchorVector = anchorVector;
            clientSupport.GestureDispatcher.RedisplayCursor();
        }

        /// <summary>
        /// Combined equivalent to sequenced calls of <see cref="StreamingCoordinateEditController.PreviousAnchorPoint"/> and <see cref="StreamingCoordinateEditController.PreviousAnchorVector"/>
        /// </summary>
        /// <param name="previousAnchorPoint"><see cref="StreamingCoordinateEditController.PreviousAnchorPoint"/></param>
        /// <param name="previousAnchorVector"><see cref="StreamingCoordinateEditController.PreviousAnchorVector"/></param>
        public void SetPreviousAnchor(Point3D previousAnchorPoint, Vector3D previousAnchorVector)
        {
            if (coordinateMouseInput.LockedUCS != null && this.previousAnchorPoint.Is3D && previousAnchorPoint.Is3D)
            {
                if (Point3D.IsDuplicate3D(ref this.previousAnchorPoint, ref previousAnchorPoint, 0.0005) == false)
                    this.previousAnchorPoint = previousAnchorPoint;
            }
            else if (Point3D.IsDuplicate2D(ref this.previousAnchorPoint, ref previousAnchorPoint) == false)
                this.previousAnchorPoint = previousAnchorPoint;

            this.previousAnchorVector = previousAnchorVector;
            clientSupport.GestureDispatcher.RedisplayCursor();
        }

        /// <summary>
        /// Because this is an input mechanism, not a display mechanism, we never parse text
        /// </summary>
        public bool IsParser => false;

        /// <summary>
        /// Because this is an input mechanism, not a display mechanism, we never parse text
        /// </summary>
        public void ParseText()
        {
        }

        /// <summary>
        /// Regenerate the text of the control
        /// </summary>
        public void UpdateDisplay()
        {
            if (lastCoordinate.IsUndefined)
            {
                textBox.Text = string.Empty;
                return;
            }

            if (mouseDown || digitizerActive)
                textBox.Text = string.Format(ControllerStrings.StreamingCoordinateEdit_StreamingText, hits);
            else
                textBox.Text = string.Format(ControllerStrings.StreamingCoordinateEdit_CoordinatesStreamed, hits);
        }

        /// <summary>
        /// Because we are an input mechanism we do not display any value to be entered
        /// </summary>
        public void DefineCursor()
        {
        }

        /// <summary>
        /// See <see cref="ISupportRelativePositionInput.AdjustByAnchorPoint"/>
        /// </summary>
        public bool AdjustByAnchorPoint { get => adjustByAnchor; set => adjustByAnchor = value; }

        /// <summary>
        /// See <see cref="ICustomControl.InputMethod"/>
        /// </summary>
        public InputMethod InputMethod { get => customControl.InputMethod; set => customControl.InputMethod = value; }

        /// <summary>
        /// See <see cref="ICustomControl.ValueChanged"/>
        /// </summary>
        public event ValueChangedEventHandler ValueChanged
        {
            add => customControl.ValueChanged += value;
            remove => customControl.ValueChanged -= value;
        }

        /// <summary>
        /// See <see cref="ICustomControl.Focus"/>
        /// </summary>
        public bool Focus()
        {
            return customControl.Focus();
        }

        /// <summary>
        /// See <see cref="ICustomControl.ErrorMessageEvent"/>
        /// </summary>
        public event ErrorMessageEventHandler ErrorMessageEvent
        {
            add => customControl.ErrorMessageEvent += value;
            remove => customControl.ErrorMessageEvent -= value;
        }

        /// <summary>
        /// See <see cref="ICustomControl.StatusMessage"/>
        /// </summary>
        public string StatusMessage { get => customControl.StatusMessage; set => customControl.StatusMessage = value; }

        /// <summary>
        /// See <see cref="ICustomControl.StatusWarningMessage"/>
        /// </summary>
        public string StatusWarningMessage
        {
            get => customControl.StatusWarningMessage;
            set => customControl.StatusWarningMessage = value;
        }

        /// <summary>
        /// See <see cref="ICustomControl.IsValid"/>
        /// </summary>
        public bool IsValid => customControl.IsValid;

        /// <summary>
        /// See <see cref="ICustomControl.OnValueChanged"/>
        /// </summary>
        /// <param name="e"></param>
        public void OnValueChanged(ValueChangedEventArgs e)
        {
            customControl.OnValueChanged(e);
        }

        /// <summary>
        /// See <see cref="ICustomControl.GetFormattedValue"/>
        /// </summary>
        /// <returns></returns>
        public string GetFormattedValue()
        {
            return customControl.GetFormattedValue();
        }

        /// <summary>
        /// See <see cref="ICustomControl.IconToolTip"/>
        /// </summary>
        public string IconToolTip => customControl.IconToolTip;

        /// <summary>
        /// See <see cref="ISupportCoordinateMouseInput.CursorStyle"/>
        /// </summary>
        public CursorStyle CursorStyle
        {
            get => coordinateMouseInput.CursorStyle;
            set => coordinateMouseInput.CursorStyle = value;
        }

        /// <summary>
        /// See <see cref="ISupportCoordinateMouseInput.ClickCoordinate"/>
        /// </summary>
        public Point3D ClickCoordinate
        {
            get => coordinateMouseInput.ClickCoordinate;
            set => coordinateMouseInput.ClickCoordinate = value;
        }

        /// <summary>
        /// See <see cref="ISupportCoordinateMouseInput.ClickWindow"/>
        /// </summary>
        public IViewSupportsCursor ClickWindow
        {
            get => coordinateMouseInput.ClickWindow;
            set => coordinateMouseInput.ClickWindow = value;
        }

        /// <summary>
        /// See <see cref="ISupportCoordinateMouseInput.SnapUsed"/>
        /// </summary>
        public SnapMode SnapUsed { get => coordinateMouseInput.SnapUsed; set => coordinateMouseInput.SnapUsed = value; }

        /// <summary>
        /// See <see cref="ISupportCoordinateMouseInput.SnappedToEntity"/>
        /// </summary>
        public uint SnappedToEntity
        {
            get => coordinateMouseInput.SnappedToEntity;
            set => coordinateMouseInput.SnappedToEntity = value;
        }

        /// <summary>
        /// See <see cref="ISupportCoordinateMouseInput.TextNeedsParsing"/>
        /// </summary>
        public bool TextNeedsParsing
        {
            get => coordinateMouseInput.TextNeedsParsing;
            set => coordinateMouseInput.TextNeedsParsing = value;
        }

        /// <summary>
        /// See <see cref="ISupportCoordinateMouseInput.LockedUCS"/>
        /// </summary>
        public Matrix4D LockedUCS
        {
            get => coordinateMouseInput.LockedUCS;
            set => coordinateMouseInput.LockedUCS = value;
        }

        /// <summary>
        /// See <see cref="ISupportCoordinateMouseInput.ProjectionPlaneTransform_Output"/>
        /// </summary>
        public bool ProjectionPlaneTransform_Output
        {
            get => coordinateMouseInput.ProjectionPlaneTransform_Output;
            set => coordinateMouseInput.ProjectionPlaneTransform_Output = value;
        }

        /// <summary>
        /// See <see cref="ISupportCoordinateMouseInput.ProjectionPlaneTransform_Input"/>
        /// </summary>
        public bool ProjectionPlaneTransform_Input
        {
            get => coordinateMouseInput.ProjectionPlaneTransform_Input;
            set => coordinateMouseInput.ProjectionPlaneTransform_Input = value;
        }

        /// <summary>
        /// See <see cref="ISupportCoordinateMouseInput.ReadOnly"/>
        /// </summary>
        public bool ReadOnly
        {
            get => coordinateMouseInput.ReadOnly;
            set => coordinateMouseInput.ReadOnly = value;
        }

        /// <summary>
        /// See <see cref="ISupportCoordinateMouseInput.RunningSnapsOverride"/>
        /// </summary>
        public SnapMode[] RunningSnapsOverride
        {
            get => coordinateMouseInput.RunningSnapsOverride;
            set => coordinateMouseInput.RunningSnapsOverride = value;
        }

        /// <summary>
        /// <see cref="ISupportCoordinateMouseInput.ReducedRunningSnaps"/>
        /// </summary>
        public SnapMode[] ReducedRunningSnaps => coordinateMouseInput.ReducedRunningSnaps;

        /// <summary>
        /// See <see cref="ISupportCoordinateMouseInput.ClickLocation"/>
        /// </summary>
        public Point3D ClickLocation
        {
            get => coordinateMouseInput.ClickLocation;
            set => coordinateMouseInput.ClickLocation = value;
        }

        /// <summary>
        /// <see cref="ISupportCoordinateMouseInput.WindowToWorldSpaceTransform(Brimeto.Vce.Geometry.Point3D,bool)"/>
        /// </summary>
        public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform)
        {
            return coordinateMouseInput.WindowToWorldSpaceTransform(value, untransform);
        }

        /// <summary>
        /// <see cref="ISupportCoordinateMouseInput.WindowToWorldSpaceTransform(Brimeto.Vce.Geometry.Vector3D, bool, Brimeto.Vce.Geometry.Matrix4D)"/>
        /// </summary>
        public Vector3D WindowToWorldSpaceTransform(Vector3D vec, bool v, Matrix4D ucs)
        {
            return coordinateMouseInput.WindowToWorldSpaceTransform(vec, v, ucs);
        }

        /// <summary>
        /// In anticipation of parsing after validation, we do it before even though nothing changed in the interim.
        /// </summary>
        public void SynchronizeTextBox()
        {
            coordinateMouseInput.SynchronizeTextBox();
        }

        /// <summary>
        /// <see cref="ISupportCoordinateMouseInput.OnValueChangedBySnapFeedback"/>
        /// </summary>
        public void OnValueChangedBySnapFeedback(ValueChangedBySnapFeedbackEventArgs e)
        {
            coordinateMouseInput.OnValueChangedBySnapFeedback(e);
        }

        /// <summary>
        /// <see cref="ISupportCoordinateMouseInput.SnappingFilterFunc"/>
        /// </summary>
        public SnappingFilterFuncDelegate SnappingFilterFunc
        {
            get => coordinateMouseInput.SnappingFilterFunc;
            set => coordinateMouseInput.SnappingFilterFunc = value;
        }

        /// <summary>
        /// <see cref="ISupportCoordinateMouseInput.AllowEnterAsInputKey"/>
        /// </summary>
        public bool AllowEnterAsInputKey
        {
            get => coordinateMouseInput.AllowEnterAsInputKey;
            set => coordinateMouseInput.AllowEnterAsInputKey = value;
        }

        /// <summary>
        /// <see cref="ICustomControl.ClientAreaText"/>
        /// </summary>
        public string ClientAreaText
        {
            get => coordinateMouseInput.ClientAreaText;
            set => coordinateMouseInput.ClientAreaText = value;
        }

        /// <summary>
        /// <see cref="ICustomControl.SelectAll"/>
        /// </summary>
        public void SelectAll()
        {
            coordinateMouseInput.SelectAll();
        }

        /// <summary>
        /// See <see cref="ISupportCoordinateMouseInput.InputProject"/>
        /// </summary>
        public IProject InputProject => mouseInputProperties.InputProject;

        /// <summary>
        /// <see cref="ISupportCoordinateMouseInput.WindowToWorldSpaceTransform(Brimeto.Vce.Geometry.Point3D,bool,Brimeto.Vce.Geometry.Matrix4D)"/>
        /// </summary>
        public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform, Matrix4D resultUCS)
        {
            return coordinateMouseInput.WindowToWorldSpaceTransform(value, untransform, resultUCS);
        }

        /// <summary>
        /// <see cref="ISupportCoordinateMouseInput.SetViewUcsCheckCallback"/>
        /// </summary>
        public void SetViewUcsCheckCallback(IHaveUcs entity, IProjectInternals project)
        {
            coordinateMouseInput.SetViewUcsCheckCallback(entity, project);
        }

        /// <summary>
        /// <see cref="ICustomControl.ValueChangedBySnapFeedback"/>
        /// </summary>
        public event ValueChangedBySnapFeedbackEventHandler ValueChangedBySnapFeedback
        {
            add => valueChangedBySnapFeedback.ValueChangedBySnapFeedback += value;
            remove => valueChangedBySnapFeedback.ValueChangedBySnapFeedback -= value;
        }

        /// <summary>
        /// <see cref="ICustomControl.PrepareForValueChangedBySnapFeedback"/>
        /// </summary>
        public event PrepareForValueChangedBySnapFeedbackEventHandler PrepareForValueChangedBySnapFeedback
        {
            add => valueChangedBySnapFeedback.PrepareForValueChangedBySnapFeedback += value;
            remove => valueChangedBySnapFeedback.PrepareForValueChangedBySnapFeedback -= value;
        }

        /// <summary>
        /// <see cref="IAllowMouseInput.KeyboardOnlyInput"/>
        /// </summary>
        public bool KeyboardOnlyInput
        {
            get => mouseInputProperties.KeyboardOnlyInput;
            set => mouseInputProperties.KeyboardOnlyInput = value;
        }

        /// <summary>
        /// <see cref="IAllowMouseInput.AutoTab"/>
        /// </summary>
        public bool AutoTab
        {
            get => mouseInputProperties.AutoTab;
            set => mouseInputProperties.AutoTab = value;
        }

        /// <summary>
        /// <see cref="IAllowMouseInput.LockedCoordinateSystem"/>
        /// </summary>
        public ICoordinateSystemDefinition LockedCoordinateSystem
        {
            get => mouseInputProperties.LockedCoordinateSystem;
            set => mouseInputProperties.LockedCoordinateSystem = value;
        }

        /// <summary>
        /// <see cref="IAllowMouseInput.LastPickedCoordinateSystemDefinition"/>
        /// </summary>
        public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition =>
            mouseInputProperties.LastPickedCoordinateSystemDefinition;

        /// <summary>
        /// <see cref="IAllowMouseInput.AllowedCStypes"/>
        /// </summary>
        public List<CoordinateSystemtype> AllowedCStypes
        {
            get => mouseInputProperties.AllowedCStypes;
            set => mouseInputProperties.AllowedCStypes = value;
        }

        /// <summary>
        /// <see cref="IAllowMouseInput.DigitizerInputEnabled"/>
        /// </summary>
        public bool DigitizerInputEnabled
        {
            get => mouseInputProperties.DigitizerInputEnabled;
            set => mouseInputProperties.DigitizerInputEnabled = value;
        }

        /// <summary>
        /// <see cref="IAllowMouseInput.DigitizerStreamingImplemented"/>
        /// </summary>
        public bool DigitizerStreamingImplemented
        {
            get => mouseInputProperties.DigitizerStreamingImplemented;
            set => mouseInputProperties.DigitizerStreamingImplemented = value;
        }

        /// <summary>
        /// <see cref="IAllowMouseInput.ValidateMouseInputFunc"/>
        /// </summary>
        public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc
        {
            get => mouseInputProperties.ValidateMouseInputFunc;
            set => mouseInputProperties.ValidateMouseInputFunc = value;
        }

        /// <summary>
        /// <see cref="IAllowMouseInput.InstallHandlers"/>
        /// </summary>
        public bool InstallHandlers
        {
            get => mouseInputProperties.InstallHandlers;
            set => mouseInputProperties.InstallHandlers = value;
        }

        /// <summary>
        /// <see cref="IAllowMouseInput.DigitizerUpImplemented"/>
        /// </summary>
        public bool DigitizerUpImplemented
        {
            get => mouseInputProperties.DigitizerUpImplemented;
            set => mouseInputProperties.DigitizerUpImplemented = value;
        }

        /// <summary>
        /// <see cref="IAllowMouseInput.DigitizerDownImplemented"/>
        /// </summary>
        public bool DigitizerDownImplemented
        {
            get => mouseInputProperties.DigitizerDownImplemented;
            set => mouseInputProperties.DigitizerDownImplemented = value;
        }

        /// <summary>
        /// <see cref="IAllowMouseInput.DigitizerRawUpImplemented"/>
        /// </summary>
        public bool DigitizerRawUpImplemented
        {
            get => mouseInputProperties.DigitizerRawUpImplemented;
            set => mouseInputProperties.DigitizerRawUpImplemented = value;
        }

        /// <summary>
        /// <see cref="IAllowMouseInput.DigitizerRawStreamingImplemented"/>
        /// </summary>
        public bool DigitizerRawStreamingImplemented
        {
            get => mouseInputProperties.DigitizerRawStreamingImplemented;
            set => mouseInputProperties.DigitizerRawStreamingImplemented = value;
        }

        /// <summary>
        /// <see cref="IAllowMouseInput.ShowGdiCursor"/>
        /// </summary>
        public event ShowGdiCursorHandler ShowGdiCursor
        {
            add => mouseInputProperties.ShowGdiCursor += value;
            remove => mouseInputProperties.ShowGdiCursor -= value;
        }

        /// <summary>
        /// <see cref="IAllowMouseInput.MouseMoveInViewEvent"/>
        /// </summary>
        public event ViewMouseEventHandler MouseMoveInViewEvent
        {
            add => mouseInputProperties.MouseMoveInViewEvent += value;
            remove => mouseInputProperties.MouseMoveInViewEvent -= value;
        }
    }
}
