/*
 * Implements a panel for picking a mobile-mapping trajectory in a plan view and opening the
 * matching run at that spot. Mouse tracking, set through EnableMouseTracking, saves each run's
 * trajectory visibility, shows every active trajectory and subscribes to GestureDispatcher mouse
 * events. A mouse-down in a HoopsPlanView finds the nearest visible active trajectory point within
 * a search radius. It then shows that point's time and run name, selects the trajectory, opens the
 * run side view for the camera type and moves the run marker. Turning tracking off, or disposing,
 * restores the saved visibility and removes the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Input;

using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Exceptions;
using Brimeto.Vce.Data.MobileMapping.Time;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Data.MobileMapping.Visualization;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vis.UI.Core;

namespace Brimeto.Vce.UI.MobileMappingCommands.UserControls
{
    public class GoToPosition : UserControl
    {
        #region ///////////////////////  Constructor  ////////////////////////////////////////

        public GoToPosition()
        {
            InitializeComponent();
        }
        #endregion

        #region ///////////////////////  Dispose  ////////////////////////////////////////////

        /// <summary>
        /// Restoring visibility and detaching handlers run whether or not disposing is true, so a
        /// finalizer-driven call also undoes them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DisableMouseEventHandlers();
            CleanUp();

            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion

        #region ///////////////////////  Public methods  //////////////////////////////////////////

        [Browsable(false)]
        public MobileMappingCaptureDevice Camera 
        {
            get {return m_camera; }
            // Setting the same value does nothing, and null just forgets the camera. Any device
            // type other than Mx9 or InSphere360 throws before the field changes. An accepted
            // camera immediately tries to show all trajectories.
            set
            {
                if (m_camera == value)
                    return;

                if (value == null)
                {
                    m_camera = null;
                }
                else
                {
                    switch (value.DeviceType)
                    {
                        case MobileMappingSensorType.Mx9:
                        case MobileMappingSensorType.InSphere360:
                            break;

                        default:
                            throw new MobileMappingException(string.Format(StrongTable.MobileMappingException_CameraCanTAssociateToObject_X_Y, value.GetType(), value.DeviceType));
                    }

                    m_camera = value;
                    MakeAllTrajectoriesActive();
                }
            }

        }

        [DefaultValue(false)]
        [Category("Mobile Mapping")]
        public bool ShowAllTrajectories
        {
            get { return m_showAllTrajectories; }
            set { m_showAllTrajectories = value; }
        }

        [DefaultValue(false)]
        [Category("Mobile Mapping")]
        public bool ForceFullView
        {
            get { return m_forceFullView; }
            set { m_forceFullView = value; }
        }
        #endregion

        #region ///////////////////////  Private/Protected methods  //////////////////////////////////
        /// <summary>
        /// Calls with the current state are ignored, so each enable or disable happens once per
        /// change. Enabling snapshots and shows trajectories before events start arriving.
        /// Disabling restores visibility before detaching.
        /// </summary>
        public void EnableMouseTracking(bool trackMouse)
        {
            if (m_trackMouse == trackMouse)
                return;

            m_trackMouse = trackMouse;
            if (m_trackMouse)
            {
                MakeAllTrajectoriesActive();
                SetupMouseEventHandlers();
            }
            else
            {
                CleanUp();
                DisableMouseEventHandlers();
            }
        }

        private void SetupMouseEventHandlers()
        {
            GestureDispatcher.MouseDown += GestureDispatcher_MouseDown;
            GestureDispatcher.MouseMove += GestureDispatcher_MouseMove;
        }

        private void DisableMouseEventHandlers()
        {
            GestureDispatcher.MouseDown -= GestureDispatcher_MouseDown;
            GestureDispatcher.MouseMove -= GestureDispatcher_MouseMove;
        }

        /// <summary>
        /// Only runs with a camera and ShowAllTrajectories set. A non-empty snapshot means the
        /// original visibility is already stored, so a second call returns to avoid overwriting it
        /// with the all-visible values.
        /// </summary>
        private void MakeAllTrajectoriesActive()
        {
            if (m_camera == null)
                return;

            if (!ShowAllTrajectories || m_visibleTrajectoryVersions.Count > 0)
                return;

            var project = m_camera.GetHostProject();
            // The changes are grouped into one coarse transaction between begin and end marks.
            // Commit is reached only if no run throws, and the finally block always resumes the
            // graphics cache and closes the mark.
            using (var transaction = new TransactMethodCall(project.TransactionManager))
            {
                project.TransactionManager.AddBeginMark(CommandGranularity.Coarse, "Make Trajectories Versions active");
                var view = (WorldView)project.GetMemberContainer(MandatoryContainers.ViewContainer);

                try
                {
                    view.PauseGraphicsCache(true);

                    // store current visibility setting in m_visibleTrajectories, then make all visible
                    // (so user sees the snapping candidates for when tracking mouse continues)
                    foreach (var run in m_camera.ContainingMission.Runs)
                    {
                        // Add throws on a duplicate run key, so each run in the mission must
                        // appear once.
                        m_visibleTrajectoryVersions.Add(run, run.ActiveTrajectoryVersion.Visible);
                        SetTrajectoryVersionVisibility(run.ActiveTrajectoryVersion, true);
                    }
                    transaction.Commit();
                }
                finally
                {
                    view.PauseGraphicsCache(false);
                    project.TransactionManager.AddEndMark(CommandGranularity.Coarse);
                }
            }
        }

        /// <summary>
        /// Does nothing when there is no snapshot or no open project. The snapshot is cleared only
        /// after a successful commit, so a failure leaves it for a later retry.
        /// </summary>
        private void CleanUp()
        {
            if (m_visibleTrajectoryVersions.Count == 0 || BrimetoOffice.TheOffice.CurrentProject is null)
                return;

            var project = m_camera.GetHostProject();

            // restore current visibility setting stored in m_visibleTrajectories from before tracking
            // mouse was started

            using (var transaction = new TransactMethodCall(project.TransactionManager))
            {
                project.TransactionManager.AddBeginMark(CommandGranularity.Coarse, "Restore Trajectories Versions active");

                var view = (WorldView)project.GetMemberContainer(MandatoryContainers.ViewContainer);

                try
                {
                    view.PauseGraphicsCache(true);

                    foreach (var pair in m_visibleTrajectoryVersions)
                        SetTrajectoryVersionVisibility(pair.Key.ActiveTrajectoryVersion, pair.Value);

                    transaction.Commit();
                    m_visibleTrajectoryVersions.Clear();
                }
                finally
                {
                    view.PauseGraphicsCache(false);
                    project.TransactionManager.AddEndMark(CommandGranularity.Coarse);
                }
            }
        }

        /// <summary>
        /// Finds the nearest trajectory point to a clicked pixel and opens the run there. The
        /// search radius is the 2D distance between the converted click point and a point converted
        /// 48 pixels right and down from it.
        /// </summary>
        private void MoveRunToClosestCoordinate(HoopsPlanView view, int x, int y)
        {
            // Compute a semi min/max in Projection coordinates to query a collectoin of trajectory point

            Point3D min = view.ConvertPageToProject(new Point3D(x, y));
            Point3D max = view.ConvertPageToGrid(new Point3D(x + 48, y + 48));
            double distanceMax = Point3D.Distance2D(ref min, ref max);

            // Get all trajectories versions that are topologicaly closed to query point, and order them by proximity

            var closestTrajectories = MobileMappingContainer.GetUniqueInstance(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject).OfType<MobileMappingMission>().SelectMany(m => m.OfType<TrajectoryVersion>()).Where(t => t.Visible && t.IsActiveForRelatedRun);

            var trajectories = new List<(TrajectoryVersion trajectory, Point3D point, double distance)>();
            foreach (var trajectory in closestTrajectories)
            {
                var pt = trajectory.GetClosestPoint(min);
                var distance = Point3D.Distance2D(ref pt, ref min);
                // Points farther than the radius are dropped, so a click far from any trajectory
                // gives an empty list.
                if (distance > distanceMax)
                    continue;

                trajectories.Add((trajectory, pt, distance));
            }

            // With no candidate, the red message is shown and time, run name, selection and marker
            // stay unchanged.
            if (trajectories.Count == 0)
            {
                m_info_trajectory.Text = StrongTable.GotoRunPositionCmd_NotActiveTrajectory;
                m_info_trajectory.ForeColor = Color.Red;
                return;
            }

            // OrderBy is stable, so on equal distances the first candidate in enumeration order
            // wins.
            var closest = trajectories.OrderBy(i => i.distance).First();
            var gpsTime = closest.trajectory.GetTimeStampFromTrajectoryPoint(closest.point);

            var culture = CultureInfo.CurrentUICulture;
            // Each "/" in the culture's full pattern is escaped so it prints as a literal slash
            // instead of being replaced by the date separator.
            var format = Regex.Replace(culture.DateTimeFormat.FullDateTimePattern, @"/", @"\/");
            m_info_utctime.Text = gpsTime.UtcDateTime.ToString(format, culture);
            m_info_runname.Text = closest.trajectory.Run.Name;

            var selection = GlobalSelection.Items(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

            // An existing selection is kept as is when it already contains this trajectory.
            // Otherwise it is replaced by this trajectory alone.
            if (!selection.Contains(closest.trajectory.SerialNumber))
            {
                selection.Clear();
                selection.Add(closest.trajectory.SerialNumber);
            }

            using (CWaitCursor c = new CWaitCursor())
            {
                // A null camera falls back to the Mx9 path, which needs only the run serial
                // number.
                switch (m_camera?.DeviceType ?? MobileMappingSensorType.Mx9)
                {
                    case MobileMappingSensorType.Mx9:
                        // ForceFullView selects the Legacy graphics engine, otherwise VCE.
                        BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(Brimeto.Properties.Strings.RunSideViewCmdXML, false, closest.trajectory.Run.SerialNumber.ToString(), ForceFullView ? MobileMappingGraphicsEngine.Legacy : MobileMappingGraphicsEngine.VCE); // Brimeto.Properties. written where the stand-in's Brimeto.Vce.UI.Strings namespace hides Strings
                        break;

                    case MobileMappingSensorType.InSphere360:
                        ((ICommand)BrimetoOffice.TheOffice.CommandProcessor.CreateCommand(Brimeto.Properties.Strings.RunSideViewCmd)).Execute(new RunSideViewCmd.RunSideViewCmdOptions() { Run = closest.trajectory.Run, Sides = new List<ObliqueCameraOrientation>() { m_camera.ObliqueCameraOrientation }, GraphicsEngine = ForceFullView ? MobileMappingGraphicsEngine.Legacy : MobileMappingGraphicsEngine.VCE });
                        break;

                    default:
                        // Any other device type leaves without moving the marker.
                        return;
                }

                // update marker position
                closest.trajectory.Run.MarkerGpsTime = gpsTime;
            }
        }

        /// <summary>
        /// Acts only when the state differs and the version has a layer. When showing, the
        /// mission's trajectory data is ensured before the layer becomes visible. The graphics are
        /// then marked dirty so the change is redrawn.
        /// </summary>
        private void SetTrajectoryVersionVisibility(TrajectoryVersion trajectory, bool state)
        {
            if (trajectory.Visible != state)
            {
                if (!(trajectory.Layer is null))
                {
                    if (state)
                        trajectory.ContainingMission.Trajectory.EnsureTrajectoryDataOfMission();

                    trajectory.Layer.Visible = state;
                    trajectory.MarkGraphicsDirty();
                }
            }
        }

        /// <summary>
        /// Gives a cross cursor over plan views, where clicks are handled, and an arrow elsewhere.
        /// </summary>
        private void GestureDispatcher_MouseMove(IViewSupportsCursor sender, IMouseEventArgsAdapter e)
        {
            sender.CursorDisplayControl.Cursor = sender is HoopsPlanView ? ViewCursorType.Cross : ViewCursorType.Arrow;
        }

        private void GestureDispatcher_MouseDown(IViewSupportsCursor sender, IMouseEventArgsAdapter e)
        {
            // Clicks in other view types are ignored.
            var pv = sender as HoopsPlanView;
            if (pv is null)
                return;
            MoveRunToClosestCoordinate(pv, e.X, e.Y);
        }
        #endregion

        #region ///////////////////////  Initialization  /////////////////////////////////////////
        /// <summary>
        /// Builds a group box holding three read-only text boxes for time, run name and trajectory
        /// status. Their layout and text come from the resource file under each control's name.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GoToPosition));
            m_services = new GroupBox();
            m_info_utctime = new TextBox();
            m_info_runname = new TextBox();
            m_info_trajectory = new TextBox();
            m_services.SuspendLayout();
            SuspendLayout();
            // 
            // m_services
            // 
            m_services.Controls.Add(m_info_utctime);
            m_services.Controls.Add(m_info_runname);
            m_services.Controls.Add(m_info_trajectory);
            resources.ApplyResources(m_services, "m_services");
            m_services.Name = "m_services";
            m_services.TabStop = false;
            // 
            // m_info_utctime
            // 
            resources.ApplyResources(m_info_utctime, "m_info_utctime");
            m_info_utctime.Name = "m_info_utctime";
            m_info_utctime.ReadOnly = true;
            // 
            // m_info_runname
            // 
            resources.ApplyResources(m_info_runname, "m_info_runname");
            m_info_runname.Name = "m_info_runname";
            m_info_runname.ReadOnly = true;
            // 
            // m_info_trajectory
            // 
            resources.ApplyResources(m_info_trajectory, "m_info_trajectory");
            m_info_trajectory.Name = "m_info_trajectory";
            m_info_trajectory.ReadOnly = true;
            m_info_trajectory.ShortcutsEnabled = false;
            // 
            // GoToPosition
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_services);
            Name = "GoToPosition";
            m_services.ResumeLayout(false);
            m_services.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        #region ///////////////////////  Private types and constants  /////////////////////////////
        private const uint UNIT_MAX_SELECT_PROJ_POINT = 40;
        #endregion

        #region ///////////////////////  Private (member) data  //////////////////////////////////////
        /// <summary>
        /// Maps each run to the visibility of its active trajectory version before tracking began.
        /// A non-empty map marks a snapshot still waiting to be restored.
        /// </summary>
        readonly System.Collections.Generic.Dictionary<MobileMappingRun2, bool> m_visibleTrajectoryVersions = new System.Collections.Generic.Dictionary<MobileMappingRun2, bool>();
        /// <summary>
        /// Whether mouse handlers are currently attached. EnableMouseTracking compares against it
        /// to skip repeated calls.
        /// </summary>
        private bool m_trackMouse = false;
        private MobileMappingCaptureDevice m_camera = null!;
        private bool m_showAllTrajectories = false;
        private bool m_forceFullView = false;
        private IContainer components = null!;
        private GroupBox m_services = null!;
        private TextBox m_info_runname = null!;
        private TextBox m_info_trajectory = null!;
        private TextBox m_info_utctime = null!;
        #endregion
    }
}
