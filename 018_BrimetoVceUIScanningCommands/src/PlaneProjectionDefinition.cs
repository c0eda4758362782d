/*
 * A WinForms panel for defining a raster image on a projection plane. The user picks a plane,
 * enters two corners, a resolution and an image name, and the panel shows a size and pixel summary
 * and draws the selection in the 3D view. Picking a plane runs UpdatePlaneEvent and then
 * UpdateCoordEdits, which gives the plane to the corner-edit helper, resets both rectangles and
 * raises SelectedPlaneChanged. When the helper reports a new world rectangle, the
 * SelectionRectangle setter raises SelectionRectangleChanged, redraws the transient graphics and
 * rebuilds the info text. OnLoad must run first, because it creates the helper that most members
 * use; a host command then calls ValidateInput and ValidateImageSize before using the values.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Drawing;
using System.IO;
using System.Text;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.ProjectionPlanes;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Hoops;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.GE.TemporaryGraphics;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.BaseCommands.ProjectionPlanes;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Adapters;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utils;

using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Core.TemporaryGraphics;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Graphics;
using Point3D = Brimeto.Vce.Geometry.Point3D;
using Rectangle = Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle;
using WorldViewTransientGraphics = Brimeto.Vce.Interfaces.GE.PrimitiveProviders.WorldViewTransientGraphics;
using System.Windows.Forms;
using System.Linq;
using System.IO;

namespace Brimeto.Vce.UI.ScanningCommands
{
    /// <summary>
    /// Holds two rectangles on the plane. The selection is the one shown and measured, and the
    /// plane rectangle is the fallback used when the selection is undefined.
    /// </summary>
    public class PlaneProjectionDefinition : UserControl
    {
        /// <summary>
        /// Created in OnEnter and disposed and set to null in OnLeave, so it is only non-null while
        /// focus is inside this control.
        /// </summary>
        private SelectWithMousePolicy m_selectWithMousePolicy;
        /// <summary>
        /// Null until OnLoad creates it, so PlaneRectangle, SetSelectionRectangle and
        /// UpdateCoordEdits must not run before the control has loaded.
        /// </summary>
        private PlaneBoxCursorCoordinateEdits m_planeBoxCursorCoordinateEdits;
        /// <summary>
        /// Set to false by UpdateStatus when the host command is not the top command. While it is
        /// false, RenderMyGraphics draws nothing.
        /// </summary>
        private bool m_modeActive;
        private bool m_transientGraphics;
        private Rectangle m_planeRectangle;
        private Rectangle m_selectionRectangle;

        /// <summary>
        /// When this is left null, UpdateStatus treats the panel as always active.
        /// </summary>
        public CommandUI HostCommand { get; set; }

        public PlaneProjectionDefinition()
        {
            m_modeActive = true;
            m_transientGraphics = true;
            m_planeRectangle = Rectangle.Undefined;
            m_selectionRectangle = Rectangle.Undefined;

            InitializeComponent();
        }

        /// <summary>
        /// The tuple carries the selected plane, which may be null, and the cause of the change, so
        /// subscribers can tell a user pick from a programmatic update.
        /// </summary>
        public event EventHandler<Tuple<ProjectionPlane, InputMethod>> SelectedPlaneChanged;
        public event EventHandler<Rectangle> SelectionRectangleChanged;

        #region properties

        /// <summary>
        /// Null when no office or current project exists. Each member that reads it re-evaluates
        /// the chain on every access.
        /// </summary>
        private static Project TheProject
        {
            get { return BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject; }
        }

        private ICoordinateSystemDefinition CoordinateSystemDefinition
        {
            get 
            {
                // The container is cast directly, and the null-conditionals make the whole result
                // null when no project is open.
                ISpacialContainer container = (ISpacialContainer)TheProject?.GetMemberContainer(MandatoryContainers.SnapIns);
                return container?.CoordinateSystemDefinition;
            }
        }

        public double Resolution
        {
            get { return distanceEditResolution.Distance; }
        }

        public string ImageName
        {
            get { return textBoxImageName.Text; }
        }

        /// <summary>
        /// Null when nothing is selected or the selected entity is not a ProjectionPlane.
        /// </summary>
        public ProjectionPlane ProjectionPlane
        {
            get { return m_comboBoxEntityPicker.SelectedEntity() as ProjectionPlane; }
        }

        public Vector3D XAxis
        {
            get { return ProjectionPlane?.XAxis ?? Vector3D.Invalid; }
        }

        public Vector3D Normal
        {
            // Unlike XAxis, there is no null guard here, so a plane must be selected before this
            // is read.
            get { return ProjectionPlane.Normal; }
        }

        public Rectangle PlaneRectangle
        {
            get { return m_planeRectangle; }
            set
            {
                // Only the UpperLeft and LowerRight corners are passed in; they are placed on the
                // helper's current plane, and a null result becomes Undefined. The helper's Plane
                // must therefore be set before this setter runs, as UpdateCoordEdits does.
                m_planeRectangle = PlaneBoxCursor.GetRectangleOnPlane(m_planeBoxCursorCoordinateEdits.Plane,
                                                               value.UpperLeft, value.LowerRight)?.Item1 ?? Rectangle.Undefined;
            }
        }

        public bool TransientGraphics
        {
            get { return m_transientGraphics; }
            set { m_transientGraphics = value; }
        }

        public Rectangle SelectionRectangle
        {
            get { return m_selectionRectangle; }
            private set 
            { 
                // An undefined value falls back to PlaneRectangle. Subscribers are notified before
                // the redraw and the info text refresh.
                m_selectionRectangle = value.IsUndefined ? PlaneRectangle : value;
                SelectionRectangleChanged?.Invoke(this, m_selectionRectangle);

                // always sure to show new drawings
                TransientRefresh();

                UpdateInfoText();
            }
        }

        /// <summary>
        /// The field is not assigned here. It changes only when the helper raises
        /// SelectionWorldChanged, whose handler is the only caller of the private setter.
        /// </summary>
        public void SetSelectionRectangle(Rectangle value)
        {
            m_planeBoxCursorCoordinateEdits.SetSelectionRectangle(value.UpperLeft, value.LowerRight);
        }

        public double SelectionWidth
        {
            get { return SelectionRectangle.Width; }
        }

        public double SelectionHeight
        {
            get { return SelectionRectangle.Height; }
        }

        public Point3D Origin
        {
            get { return SelectionRectangle.Origin; }
        }

        /// <summary>
        /// Selection rectangle fit for the resolution
        /// </summary>
        public Rectangle SelectionRectangleFitResolution
        {
            // Computed afresh on every read. The same Resolution is used for both steps, so the
            // image pixels are square.
            get { return FitRectangleInSteps(SelectionRectangle, Resolution, Resolution); }
        }

        public double SelectionFitResolutionWidth
        {
            get { return SelectionRectangleFitResolution.Width; }
        }

        public double SelectionFitResolutionHeight
        {
            get { return SelectionRectangleFitResolution.Height; }
        }

        public int SelectionFitResolutionPixelsWidth
        {
            // The fitted width is a whole multiple of Resolution, so rounding only absorbs
            // floating-point error. For example, a fitted width of 2.5 at resolution 0.5 gives 5
            // pixels.
            get { return (int)Math.Round(SelectionFitResolutionWidth / Resolution); }
        }

        public int SelectionFitResolutionPixelsHeight
        {
            get { return (int)Math.Round(SelectionFitResolutionHeight / Resolution); }
        }

        public Point3D OriginFitResolution
        {
            get { return SelectionRectangleFitResolution.Origin; }
        }

        #endregion properties

        #region FormEvents

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Returning here keeps the forms designer from reaching the project and the office
            // objects.
            if (DesignMode)
                return;

            // The helper starts with Plane3D.Invalid; the real plane is applied by the explicit
            // UpdatePlaneEvent call below.
            m_planeBoxCursorCoordinateEdits = new PlaneBoxCursorCoordinateEditsClick(Plane3D.Invalid, TheProject, 
                                                coordinateEditCornerOne, coordinateEditCornerTwo, 
                                                                          new InputSettingsAdapter());
            distanceEditResolution.DistanceType = DistanceType.Linear;
            m_comboBoxEntityPicker.SetEntityType(typeof(ProjectionPlane), false);
            // The first entity is selected before ValueChanged is subscribed, so the initial plane
            // is processed only by the explicit call that follows.
            m_comboBoxEntityPicker.SelectFirstEntity();

            UpdatePlaneEvent(this, new ValueChangedEventArgs(InputMethod.ProgrammaticallyInput));

            m_planeBoxCursorCoordinateEdits.SelectionWorldChanged += m_planeBoxCursorCoordinateEdits_SelectionWorldChanged;

            ProjectionPlaneManagerCommand.ProjectionPlaneManagerClosed += UpdateComboPlane;

            m_comboBoxEntityPicker.ValueChanged += UpdatePlaneEvent;

            m_comboBoxEntityPicker.NewCmdCallback = NewProjectionCallback;

            textBoxImageName.TextChanged += SelectedChanged;

            ModelEvents.EntityEdited += ModelEvents_EntityEdited;

            coordinateEditCornerOne.ValueChanged += EditCoordinateOneChanged;

            coordinateEditCornerTwo.ValueChanged += EditCoordinateTwoChanged;

            // The fitted rectangle depends on the resolution, so every resolution change
            // revalidates it and refreshes the pixel counts.
            distanceEditResolution.ValueChanged += (a, b) =>
            {
                ValidateResolution();
                UpdateInfoText();
            };

            BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += UpdateStatus;
        }

        /// <summary>
        /// Unhooks the handlers registered on longer-lived objects in OnLoad and removes the
        /// transient render callback, so neither keeps referring to this control after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            RemoveGraphics();

            ModelEvents.EntityEdited -= ModelEvents_EntityEdited;
            ProjectionPlaneManagerCommand.ProjectionPlaneManagerClosed -= UpdateComboPlane;

            BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= UpdateStatus;

            if (disposing)
            {
                components?.Dispose();
            }

            m_planeBoxCursorCoordinateEdits.SelectionWorldChanged -= m_planeBoxCursorCoordinateEdits_SelectionWorldChanged;

            base.Dispose(disposing);
        }

        private void UpdateStatus()
        {
            // The panel counts as active only while its host command is on top of the command
            // stack. The redraw lets RenderMyGraphics pick up the new state.
            m_modeActive = HostCommand != null ? BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(HostCommand.Command) : true;
            TransientRefresh();
        }

        private void ModelEvents_EntityEdited(object sender, EntityEventArgs e)
        {
            ISnapIn entity = TheProject?.Concordance?.Lookup(e.EntitySerialNumber);
            ProjectionPlane projectionPlane = entity as ProjectionPlane;
            // The nullable serial numbers compare as lifted values. When the edited entity is not
            // a plane and no plane is selected, both sides are null, so the update still runs,
            // with a null plane.
            if (projectionPlane?.SerialNumber != ProjectionPlane?.SerialNumber)
                return;
            // Reapplies the edited plane's geometry and also resets both rectangles.
            UpdateCoordEdits(projectionPlane, InputMethod.ProgrammaticallyInput);
        }

        private void NewProjectionCallback()
        {
            var commandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
            object[] arguments = new object[1];
            // When no plane is selected, -1 is passed; cast to uint in the default unchecked
            // context, it becomes 4294967295.
            arguments[0] = (uint)(ProjectionPlane != null ? (int)ProjectionPlane.SerialNumber : -1);
            commandProcessor.ExecuteCommand("NewProjectionPlane", arguments);
        }

        private void SelectedChanged(object sender, EventArgs e)
        {
            ValidateText();
        }

        private void UpdateComboPlane(object sender, uint e)
        {
            // A serial of 0, or the serial of the plane already selected, would not change the
            // combo, so the event is raised directly. Any other serial changes the selection and
            // lets the ValueChanged handler take over.
            if (e == 0 || m_comboBoxEntityPicker.SelectedSerialNumber() == e)
            {
                SelectedPlaneChanged?.Invoke(sender, Tuple.Create(TheProject.Concordance.Lookup(e) as ProjectionPlane, InputMethod.ProgrammaticallyInput));
            }
            else
                m_comboBoxEntityPicker.SelectBySerialNumber(e);

            coordinateEditCornerOne.Focus();
        }

        /// <summary>
        /// Accepting corner one moves focus to corner two, and accepting corner two then moves it
        /// to the resolution field.
        /// </summary>
        private void EditCoordinateOneChanged(object sender, ValueChangedEventArgs e)
        {
            coordinateEditCornerTwo.Focus();
        }

        private void EditCoordinateTwoChanged(object sender, ValueChangedEventArgs e)
        {
            distanceEditResolution.Focus();
        }

        private void RemoveGraphics()
        {
            // Unlike TransientRefresh, this guards against there being no project.
            if(TheProject == null)
                return;


            WorldViewTransientGraphics.Instance(TheProject).EnsureRemovedAndInvalidate(RenderMyGraphics, true);
        }

        public void TransientRefresh()
        {
            WorldViewTransientGraphics.Instance(TheProject).EnsureAddedAndInvalidate(RenderMyGraphics, true);
        }

        /// <summary>
        /// Render callback registered by TransientRefresh. It fills a polygon over the selection's
        /// corners only when graphics are enabled, the mode is active and a selection exists.
        /// </summary>
        private void RenderMyGraphics(IBagControl aBagControl, IRenderingFilter aRenderingFilter, IBlockRenderingContext aRenderingContext)
        {
            if (!TransientGraphics || !m_modeActive)
                return;

            if(!SelectionRectangle.IsUndefined)
            {
                Point3D[] corners = SelectionRectangle.Corners;
                aBagControl.Polygon(FillStyle.FillStyle_Gouraud, Color.DarkOrange.ToArgb(), Color.Gold.ToArgb(), corners, corners.Length,
                                                                                            border_alpha: 34, divisions_offset: 0, divisions: 0, divisions_width: 0);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            {
                // A new policy is created on every enter and its three handlers are pushed.
                // OnLeave relies on this having run, because it removes and disposes this same
                // instance.
                m_selectWithMousePolicy = new SelectWithMousePolicy(Vce.Core.Server.TheServer.ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport);
                GestureDispatcher.PushActiveShowCursorHandler(m_selectWithMousePolicy.ShowCursorHandler);
                GestureDispatcher.PushActiveMouseDownHandler(m_selectWithMousePolicy.MouseDownInView);
                GestureDispatcher.PushActiveMouseUpHandler(m_selectWithMousePolicy.MouseUpInView);
                GestureDispatcher.RedisplayCursor();
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            // The finally block disposes the policy even if removing a handler throws.
            try
            {
                base.OnLeave(e);
                GestureDispatcher.RemoveActiveMouseDownHandler(m_selectWithMousePolicy.MouseDownInView);
                GestureDispatcher.RemoveActiveMouseUpHandler(m_selectWithMousePolicy.MouseUpInView);
                GestureDispatcher.RemoveActiveShowCursorHandler(m_selectWithMousePolicy.ShowCursorHandler);
                GestureDispatcher.RedisplayCursor();
            } 
            finally 
            {
                m_selectWithMousePolicy.Dispose();
                m_selectWithMousePolicy = null;
            }
        }

        #endregion Events

        #region UpdateFunctions

        /// <summary>
        /// Reads the picker's current plane and passes on the cause of the change. Focus goes to
        /// corner one only when a plane exists; otherwise ValidateCoordEdits focuses the picker and
        /// shows the error.
        /// </summary>
        private void UpdatePlaneEvent(object sender, ValueChangedEventArgs e)
        {
            ProjectionPlane plane = ProjectionPlane;

            UpdateCoordEdits(plane, e.Cause);

            if(plane != null)
                coordinateEditCornerOne.Focus();

            ValidateCoordEdits();
        }

        private void UpdateCoordEdits(ProjectionPlane plane, InputMethod e)
        {
            // The plane must be set first, because the PlaneRectangle setter on the next line
            // projects onto this plane. Resetting both rectangles discards corners that belonged
            // to the previous plane.
            m_planeBoxCursorCoordinateEdits.Plane = plane != null ? plane.PlaneWithLocalOffset : Plane3D.Invalid;
            PlaneRectangle = Rectangle.Undefined;
            SetSelectionRectangle(Rectangle.Undefined);

            SelectedPlaneChanged?.Invoke(this, new Tuple<ProjectionPlane, InputMethod>(plane, e));
        }

        /// <summary>
        /// For example, a 2.3 by 1.1 selection at resolution 0.5 fits to 2.5 by 1.5, which is 5 by
        /// 3 pixels and 15 in total.
        /// </summary>
        private void UpdateInfoText()
        {

            double width = SelectionWidth;
            double height = SelectionHeight;
            double fitWidth = SelectionFitResolutionWidth;
            double fitHeight = SelectionFitResolutionHeight;
            // Stays -1, and so is shown as unavailable, unless both pixel counts are positive. The
            // Int64 product avoids int overflow, since 50000 times 50000 exceeds int.MaxValue.
            long total = -1;
            int pixelsWidth = SelectionFitResolutionPixelsWidth;
            int pixelsHeight = SelectionFitResolutionPixelsHeight;
            if (pixelsWidth > 0)
            {
                if (pixelsHeight > 0)
                {
                    total = Convert.ToInt64(pixelsWidth) * Convert.ToInt64(pixelsHeight);
                }
            }

            string stringWidthMeters = TheProject.Units.Linear.Format(width);
            string stringHeightMeters = TheProject.Units.Linear.Format(height);
            string stringFitWidthMeters = TheProject.Units.Linear.Format(fitWidth);
            string stringFitHeightMeters = TheProject.Units.Linear.Format(fitHeight);
            string stringPixelsWidth = pixelsWidth > 0 ? string.Format(StrongTypedStringTable.PlaneProjectionDefinition_pixelsWidth, pixelsWidth)
                                                                           : StrongTypedStringTable.PlaneProjectionDefinition_Unavailable;
            string stringPixelsHeight = pixelsHeight > 0 ? string.Format(StrongTypedStringTable.PlaneProjectionDefinition_pixelsWidth, pixelsHeight)
                                                                            : StrongTypedStringTable.PlaneProjectionDefinition_Unavailable;
            string stringTotalPixels = total > 0 ? string.Format(StrongTypedStringTable.PlaneProjectionDefinition_pixelsWidth, total)
                                                                      : StrongTypedStringTable.PlaneProjectionDefinition_Unavailable;

            StringBuilder sb = new StringBuilder();

            sb.AppendLine(string.Format(StrongTypedStringTable.PlaneProjectionDefinition_UpdateInfoText_Rectangle_size, stringWidthMeters, stringHeightMeters));
            sb.AppendLine(string.Format(StrongTypedStringTable.PlaneProjectionDefinition_Image_size, stringFitWidthMeters, stringFitHeightMeters));
            sb.AppendLine(string.Format(StrongTypedStringTable.PlaneProjectionDefinition_Image_resolution, stringPixelsWidth, stringPixelsHeight));
            sb.AppendLine(string.Format(StrongTypedStringTable.PlaneProjectionDefinition_Total_pixels, stringTotalPixels));

            m_textAreaInfo.Text = sb.ToString();
        }

        #endregion UpdateFunctions

        #region ValidatingFunctions
        /// <summary>
        /// Runs in order: plane, resolution, corners and fit, then name. It stops at the first
        /// failure, so only that control gets an error and the focus.
        /// </summary>
        public bool ValidateInput()
        {
            if(ValidateCoordEdits())
                if(ValidateResolution())
                    if(CalculateFittingRectangle())
                        return ValidateText();
            return false;
        }

        /// <summary>
        /// Fails when either dimension is under one pixel. The limit is exclusive, so 10 by 10
        /// against a maximum of 100 returns false.
        /// </summary>
        public bool ValidateImageSize(long aMaxSize)
        {
            int pixelsHeight;
            int pixelsWidth = SelectionFitResolutionPixelsWidth;

            if (pixelsWidth < 1)
                return false;

            pixelsHeight = SelectionFitResolutionPixelsHeight;

            if(pixelsHeight < 1)
                return false;

            // total pixels
            return Convert.ToInt64(pixelsWidth) * Convert.ToInt64(pixelsHeight) < aMaxSize;
        }

        /// <summary>
        /// A serial number that the picker does not list is ignored.
        /// </summary>
        public void UpdatePlane(uint aPlane)
        {
            if (m_comboBoxEntityPicker.EntitySerialNumbers.ContainsValue(aPlane))
                m_comboBoxEntityPicker.SelectBySerialNumber(aPlane);
        }

        private bool ValidateCoordEdits()
        {
            // Each validator clears its control's previous error first, so an input that has
            // become valid loses its stale message.
            m_errorProvider.SetError(m_comboBoxEntityPicker, string.Empty);
            if (ProjectionPlane == null)
            {


                m_comboBoxEntityPicker.Focus();
                m_errorProvider.SetError(m_comboBoxEntityPicker, StrongTypedStringTable.PlaneProjectionDefinition_Error_InvalidPlane);
            }
            else
                return true;
            return false;
        }

        private bool ValidateResolution()
        {
            m_errorProvider.SetError(distanceEditResolution, string.Empty);

            double resolution = Resolution;

            // Rejects NaN, infinity, zero and negative values. FitRectangleInSteps would otherwise
            // leave the rectangle unfitted, and the pixel counts would divide by an invalid step.
            if (resolution.IsInfinityOrNaN() || resolution <= 0)
            {
                distanceEditResolution.Focus();
                m_errorProvider.SetError(distanceEditResolution, StrongTypedStringTable.PlaneProjectionDefinition_Error_InvalidResolution);
            }
            else
                return true;
            return false;
        }

        /// <summary>
        /// Validates without storing anything. Both corner edits must hold 3D coordinates, and the
        /// fitted selection must be defined and its corners must construct a valid plane.
        /// </summary>
        private bool CalculateFittingRectangle()
        {
            m_errorProvider.SetError(coordinateEditCornerOne, string.Empty);
            m_errorProvider.SetError(coordinateEditCornerTwo, string.Empty);

            Vce.Geometry.Point3D ll = coordinateEditCornerOne.Coordinate;
            if (!ll.Is3D)
            {
                m_errorProvider.SetError(coordinateEditCornerOne, StrongTypedStringTable.PlaneProjectionDefinition_Error_InvalidPlaneSize);
                return false;
            }

            Vce.Geometry.Point3D ur = coordinateEditCornerTwo.Coordinate;
            if (!ur.Is3D)
            {
                m_errorProvider.SetError(coordinateEditCornerTwo, StrongTypedStringTable.PlaneProjectionDefinition_Error_InvalidPlaneSize);
                return false;
            }

            bool corners_z_equals = false;

            // The check uses the fitted selection rectangle. The edits' own coordinates are only
            // checked for being 3D above.
            Rectangle rectangle = SelectionRectangleFitResolution;
            if (!rectangle.IsUndefined)
            {
                Plane3D plane_from_corners = Plane3D.Construct(rectangle.Corners);
                if (plane_from_corners.IsValid)
                    corners_z_equals = true;
            }
            if (!corners_z_equals)
            {
                m_errorProvider.SetError(coordinateEditCornerOne, StrongTypedStringTable.PlaneProjectionDefinition_Error_InvalidPlaneSize);
                m_errorProvider.SetError(coordinateEditCornerTwo, StrongTypedStringTable.PlaneProjectionDefinition_Error_InvalidPlaneSize);
                coordinateEditCornerOne.Focus();
                return false;
            }

            return true;
        }

        private bool ValidateText()
        {
            m_errorProvider.SetError(textBoxImageName, string.Empty);

            // The name must contain non-whitespace text and no character that is invalid in a file
            // name.
            if (!string.IsNullOrEmpty(ImageName)
                && !string.IsNullOrWhiteSpace(ImageName)
                && !ImageName.Any(a => Path.GetInvalidFileNameChars().Contains(a)))
            {
                return true;
            }
            textBoxImageName.Focus();
            m_errorProvider.SetError(textBoxImageName, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidName);
            return false;
        }
        #endregion ValidatingFunctions

        private void m_planeBoxCursorCoordinateEdits_SelectionWorldChanged(object sender, Rectangle e)
        {
            // This is the only place where the selection changes, so every helper update notifies,
            // redraws and refreshes the info text.
            SelectionRectangle = e;
        }

        /// <summary>
        /// Adjust corner to grid.
        /// </summary>
        public static Rectangle FitRectangleInSteps(Rectangle rectangle, double stepWidth, double stepHeight)
        {
            // An undefined rectangle is returned unchanged. Each side with a finite, positive step
            // is extended from the upper-left corner to the next multiple of its step and never
            // shrinks. For example, 2.3 with step 0.5 becomes 2.5. A side with a zero, negative or
            // non-finite step keeps its length.
            if(rectangle.IsUndefined)
                return Rectangle.Undefined;

            Point3D ll = rectangle.LowerLeft;
            Point3D ul = rectangle.UpperLeft;
            Point3D lr = rectangle.LowerRight;
            Point3D ur = rectangle.UpperRight;

            if (!stepWidth.IsInfinityOrNaN() && stepWidth > 0)
            {
                double distance = Point3D.Distance(ref ur, ref ul);
                double newDistance = Math.Ceiling(distance / stepWidth) * stepWidth;
                Vce.Geometry.Vector3D vector = ur - ul;
                Point3D same_plane_point = ul + (vector.Normalized() * newDistance);
                ur = same_plane_point;
                // The lower-right corner follows the lower-left one by the same width vector.
                Point3D same_plane_point_ll = ll + (vector.Normalized() * newDistance);
                lr = same_plane_point_ll;
            }
            if (!stepHeight.IsInfinityOrNaN() && stepHeight > 0)
            {
                double distance = Point3D.Distance(ref ul, ref ll);
                double newDistance = Math.Ceiling(distance / stepHeight) * stepHeight;
                Vce.Geometry.Vector3D vector = ll - ul;
                Point3D same_plane_point = ul + (vector.Normalized() * newDistance);
                ll = same_plane_point;
                // Built from the already widened upper-right corner, so when both steps apply the
                // lower-right corner gets both the fitted width and the fitted height.
                Point3D same_plane_point_lr = ur + (vector.Normalized() * newDistance);
                lr = same_plane_point_lr;
            }
            return new Rectangle(ll, ul, ur, lr);
        }

        /// <returns>Limits of the Hoops view intersected and converted to plane coordinates</returns>
        public static Rectangle GetPlaneRectangleFromWorldLimits(Plane3D plane)
        {
            // Returns Undefined for an invalid plane, when no usable view is found, or when the
            // intersection yields nothing.
            Rectangle planeRectangle = Rectangle.Undefined;

            if (plane.IsValid)
            {
                // The view is searched for in order: the active view if it is a Hoops3dView, then
                // the first Hoops3dView among all views, then the first IHoopsView.
                Vce.UI.Hoops.Hoops3dView vceView = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as Vce.UI.Hoops.Hoops3dView;
                Vce.UI.Controls.HoopsViewBase view = vceView?.View as Vce.UI.HoopsControls.Hoops3dView;
                if (view == null)
                {
                    var views = BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views;
                    vceView = views.OfType<Vce.UI.Hoops.Hoops3dView>().FirstOrDefault();
                    view = vceView?.View as Vce.UI.Controls.HoopsViewBase;
                    if (view == null)
                    {
                        IHoopsView hoopsView = views.OfType<IHoopsView>()?.FirstOrDefault();
                        view = hoopsView?.View as Vce.UI.Controls.HoopsViewBase;
                    }
                }
                if (view != null)
                {
                    // Intersects the plane with the view's world limits as seen from its viewing
                    // angle, and uses the resulting points as the rectangle's corners.
                    Point3D[] limitComponents = HoopsUtilities.IntersectPlaneWithLimitsFromViewAngle(plane, HoopsUtilities.GetWorldLimits(view), view)?.ToArrayCast<Point3D>();
                    if (limitComponents != null)
                        planeRectangle = new Rectangle(limitComponents);
                }
            }
            return planeRectangle;
        }

        /// <summary>
        /// Builds the child controls in a table with rows for the name, the plane picker, the
        /// corner and resolution panel, and the info box. Text and sizes come from the control's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaneProjectionDefinition));
            this.m_tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.m_tableLayoutPanelDefinition = new System.Windows.Forms.TableLayoutPanel();
            this.m_labelCornerTwo = new System.Windows.Forms.Label();
            this.m_labelCornerOne = new System.Windows.Forms.Label();
            this.m_labelResolution = new System.Windows.Forms.Label();
            this.distanceEditResolution = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.coordinateEditCornerTwo = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.coordinateEditCornerOne = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.m_labelImageName = new System.Windows.Forms.Label();
            this.m_labelProjectionPlane = new System.Windows.Forms.Label();
            this.m_labelDefinition = new System.Windows.Forms.Label();
            this.textBoxImageName = new System.Windows.Forms.TextBox();
            this.m_comboBoxEntityPicker = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
            this.m_textAreaInfo = new System.Windows.Forms.TextBox();
            this.m_labelInfo = new System.Windows.Forms.Label();
            this.m_errorProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.m_tableLayoutPanelMain.SuspendLayout();
            this.m_tableLayoutPanelDefinition.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tableLayoutPanelMain
            // 
            resources.ApplyResources(this.m_tableLayoutPanelMain, "m_tableLayoutPanelMain");
            this.m_tableLayoutPanelMain.Controls.Add(this.m_tableLayoutPanelDefinition, 0, 5);
            this.m_tableLayoutPanelMain.Controls.Add(this.m_labelImageName, 0, 0);
            this.m_tableLayoutPanelMain.Controls.Add(this.m_labelProjectionPlane, 0, 2);
            this.m_tableLayoutPanelMain.Controls.Add(this.m_labelDefinition, 0, 4);
            this.m_tableLayoutPanelMain.Controls.Add(this.textBoxImageName, 0, 1);
            this.m_tableLayoutPanelMain.Controls.Add(this.m_comboBoxEntityPicker, 0, 3);
            this.m_tableLayoutPanelMain.Controls.Add(this.m_textAreaInfo, 0, 7);
            this.m_tableLayoutPanelMain.Controls.Add(this.m_labelInfo, 0, 6);
            this.m_tableLayoutPanelMain.Name = "m_tableLayoutPanelMain";
            // 
            // m_tableLayoutPanelDefinition
            // 
            resources.ApplyResources(this.m_tableLayoutPanelDefinition, "m_tableLayoutPanelDefinition");
            this.m_tableLayoutPanelDefinition.Controls.Add(this.m_labelCornerTwo, 0, 2);
            this.m_tableLayoutPanelDefinition.Controls.Add(this.m_labelCornerOne, 0, 0);
            this.m_tableLayoutPanelDefinition.Controls.Add(this.m_labelResolution, 0, 4);
            this.m_tableLayoutPanelDefinition.Controls.Add(this.distanceEditResolution, 0, 5);
            this.m_tableLayoutPanelDefinition.Controls.Add(this.coordinateEditCornerTwo, 0, 3);
            this.m_tableLayoutPanelDefinition.Controls.Add(this.coordinateEditCornerOne, 0, 1);
            this.m_tableLayoutPanelDefinition.Name = "m_tableLayoutPanelDefinition";
            // 
            // m_labelCornerTwo
            // 
            resources.ApplyResources(this.m_labelCornerTwo, "m_labelCornerTwo");
            this.m_labelCornerTwo.Name = "m_labelCornerTwo";
            // 
            // m_labelCornerOne
            // 
            resources.ApplyResources(this.m_labelCornerOne, "m_labelCornerOne");
            this.m_labelCornerOne.Name = "m_labelCornerOne";
            // 
            // m_labelResolution
            // 
            resources.ApplyResources(this.m_labelResolution, "m_labelResolution");
            this.m_labelResolution.Name = "m_labelResolution";
            // 
            // distanceEditResolution
            // 
            resources.ApplyResources(this.distanceEditResolution, "distanceEditResolution");
            this.distanceEditResolution.BackColor = System.Drawing.Color.Transparent;
            this.distanceEditResolution.CursorStyle = Brimeto.Sdk.UI.CursorStyle.None;
            this.distanceEditResolution.DistanceMin = 0D;
            this.distanceEditResolution.Name = "distanceEditResolution";
            this.distanceEditResolution.ShowCircleCursor = false;
            this.distanceEditResolution.StatusProvider = null;
            // 
            // coordinateEditCornerTwo
            // 
            resources.ApplyResources(this.coordinateEditCornerTwo, "coordinateEditCornerTwo");
            this.coordinateEditCornerTwo.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.None;
            this.coordinateEditCornerTwo.AutoTabInGrid = false;
            this.coordinateEditCornerTwo.BackColor = System.Drawing.Color.Transparent;
            this.coordinateEditCornerTwo.ClientAreaText = "";
            this.coordinateEditCornerTwo.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.coordinateEditCornerTwo.DisplayPointID = false;
            this.coordinateEditCornerTwo.FormatProperty.SingleRevolutionMode = 2;
            this.coordinateEditCornerTwo.KeyboardOnlyInput = false;
            this.coordinateEditCornerTwo.Name = "coordinateEditCornerTwo";
            this.coordinateEditCornerTwo.RubberBoxCursorAngle = 0D;
            this.coordinateEditCornerTwo.ShowElevationIf3D = false;
            this.coordinateEditCornerTwo.StatusProvider = null;
            this.coordinateEditCornerTwo.TabsNeeded = 1;
            this.coordinateEditCornerTwo.UseVisualSnaps = true;
            // 
            // coordinateEditCornerOne
            // 
            resources.ApplyResources(this.coordinateEditCornerOne, "coordinateEditCornerOne");
            this.coordinateEditCornerOne.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.None;
            this.coordinateEditCornerOne.AutoTabInGrid = false;
            this.coordinateEditCornerOne.BackColor = System.Drawing.Color.Transparent;
            this.coordinateEditCornerOne.ClientAreaText = "";
            this.coordinateEditCornerOne.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.coordinateEditCornerOne.DisplayPointID = false;
            this.coordinateEditCornerOne.FormatProperty.SingleRevolutionMode = 2;
            this.coordinateEditCornerOne.KeyboardOnlyInput = false;
            this.coordinateEditCornerOne.Name = "coordinateEditCornerOne";
            this.coordinateEditCornerOne.RubberBoxCursorAngle = 0D;
            this.coordinateEditCornerOne.ShowElevationIf3D = false;
            this.coordinateEditCornerOne.StatusProvider = null;
            this.coordinateEditCornerOne.TabsNeeded = 1;
            this.coordinateEditCornerOne.UseVisualSnaps = true;
            // 
            // m_labelImageName
            // 
            resources.ApplyResources(this.m_labelImageName, "m_labelImageName");
            this.m_labelImageName.Name = "m_labelImageName";
            // 
            // m_labelProjectionPlane
            // 
            resources.ApplyResources(this.m_labelProjectionPlane, "m_labelProjectionPlane");
            this.m_labelProjectionPlane.Name = "m_labelProjectionPlane";
            // 
            // m_labelDefinition
            // 
            resources.ApplyResources(this.m_labelDefinition, "m_labelDefinition");
            this.m_labelDefinition.Name = "m_labelDefinition";
            // 
            // textBoxImageName
            // 
            resources.ApplyResources(this.textBoxImageName, "textBoxImageName");
            this.textBoxImageName.Name = "textBoxImageName";
            // 
            // m_comboBoxEntityPicker
            // 
            this.m_comboBoxEntityPicker.AllowNone = false;
            this.m_comboBoxEntityPicker.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_comboBoxEntityPicker, "m_comboBoxEntityPicker");
            this.m_comboBoxEntityPicker.Name = "m_comboBoxEntityPicker";
            this.m_comboBoxEntityPicker.SelectOnAdd = true;
            this.m_comboBoxEntityPicker.StatusProvider = null;
            this.m_comboBoxEntityPicker.UseSelectionEngine = true;
            // 
            // m_textAreaInfo
            // 
            resources.ApplyResources(this.m_textAreaInfo, "m_textAreaInfo");
            this.m_textAreaInfo.Name = "m_textAreaInfo";
            this.m_textAreaInfo.ReadOnly = true;
            // 
            // m_labelInfo
            // 
            resources.ApplyResources(this.m_labelInfo, "m_labelInfo");
            this.m_labelInfo.Name = "m_labelInfo";
            // 
            // PlaneProjectionDefinition
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tableLayoutPanelMain);
            this.Name = "PlaneProjectionDefinition";
            this.m_tableLayoutPanelMain.ResumeLayout(false);
            this.m_tableLayoutPanelMain.PerformLayout();
            this.m_tableLayoutPanelDefinition.ResumeLayout(false);
            this.m_tableLayoutPanelDefinition.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Owns the status provider and is disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanelMain;
        private System.Windows.Forms.Label m_labelProjectionPlane;
        private System.Windows.Forms.Label m_labelDefinition;
        private System.Windows.Forms.Label m_labelResolution;
        private Brimeto.Vce.UI.Controls.ComboBoxEntityPicker m_comboBoxEntityPicker;
        /// <summary>
        /// Public so that a host can read it; Resolution reads its Distance.
        /// </summary>
        public Brimeto.Vce.UI.Controls.DistanceEdit distanceEditResolution;
        private System.Windows.Forms.Label m_labelCornerOne;
        private System.Windows.Forms.Label m_labelCornerTwo;
        /// <summary>
        /// Shows every validation message next to the control that failed.
        /// </summary>
        private Brimeto.Vce.UI.Controls.StatusProvider m_errorProvider;
        public System.Windows.Forms.TextBox textBoxImageName;
        private System.Windows.Forms.Label m_labelImageName;
        public Brimeto.Vce.UI.Controls.CoordinateEdit coordinateEditCornerTwo;
        public Brimeto.Vce.UI.Controls.CoordinateEdit coordinateEditCornerOne;
        private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanelDefinition;
        /// <summary>
        /// Read-only summary that UpdateInfoText rewrites whenever the selection or the resolution
        /// changes.
        /// </summary>
        private System.Windows.Forms.TextBox m_textAreaInfo;
        private System.Windows.Forms.Label m_labelInfo;
    }
}
