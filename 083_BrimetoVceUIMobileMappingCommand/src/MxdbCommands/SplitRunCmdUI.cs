namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    using System;
    using System.Windows.Forms;
    using Brimeto.Sdk.UI;
    using Brimeto.Vce.Data.MobileMapping;
    using Brimeto.Vce.Data.MobileMapping.Time;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.HoopsControls;
    using Brimeto.Vce.UI.Interfaces;
    using Brimeto.Vce.UI.UIManager;

    /// <summary>
    /// Run split command UI.
    /// </summary>
    public partial class SplitRunCmdUI : Brimeto.Vce.UI.BaseCommands.CommandUI
    {
        /// <summary>
        /// The maximum tolerance in pixels for picking the optimal trajectory point.
        /// </summary>
        public const uint MaxToleranceInPixels = 40;

        /// <summary>
        /// Label for mouse down point location
        /// </summary>
        private System.Windows.Forms.Label mousePositionLabel = null;

        /// <summary>
        /// Label for selected timestamp
        /// </summary>
        private System.Windows.Forms.Label selectedTimestampLabel = null;

        /// <summary>
        /// Label for selected distance
        /// </summary>
        private System.Windows.Forms.Label selectedDistanceLabel = null;

        /// <summary>
        /// Read-only TextBox containing the name of the run.
        /// </summary>
        private System.Windows.Forms.TextBox mousePosition = null;

        /// <summary>
        /// Read-only TextBox containing the most clicked timestamp
        /// </summary>
        private System.Windows.Forms.TextBox selectedTimestamp = null;

        /// <summary>
        /// Read-only TextBox containing the most clicked distance
        /// </summary>
        private System.Windows.Forms.TextBox selectedDistance = null;

        /// <summary>
        /// Indicates whether this command is top command of its host.
        /// </summary>
        private bool isTopCommand = false;

        /// <summary>
        /// Mobile mpapping container
        /// </summary>
        private MobileMappingContainer container;

        /// <summary>
        /// The run which will be split.
        /// </summary>
        private MobileMappingRun2 run;

        /// <summary>
        /// Mouse down point
        /// </summary>
        private Point3D mouseDownPoint;

        /// <summary>
        /// The point on the trajectory which is the closest to the mouse location.
        /// </summary>
        private Point3D pickedPoint;

        /// <summary>
        /// Project ent.
        /// </summary>
        private Brimeto.Vce.Core.Components.Project project = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="SplitRunCmdUI"/> class.
        /// </summary>
        /// <param name="command">command instance</param>
        public SplitRunCmdUI(SplitRunCmd command)
        {
            this.InitializeComponent();

            this.run = command.Run;
            this.project = this.run.HostingProject as Brimeto.Vce.Core.Components.Project;
            this.container = MobileMappingContainer.GetUniqueInstance(this.project);
            this.isTopCommand = true;
            this.Command = command;
            if (this.run.ActiveTrajectoryVersion.Visible == false)
            {
                this.run.ActiveTrajectoryVersion.Visible = true;
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("Brimeto.Vce.CommandGroup.MobileMapping.Traceability.ViewVersionedTrajectoryCommand");
            }

            this.ResetUiOnCmdExecution();
            this.AttachHandlerToMouseEvents();
        }

        /// <summary>
        /// Creates and lays out the controls of this command UI.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplitRunCmdUI));
            this.mousePositionLabel = new System.Windows.Forms.Label();
            this.selectedTimestampLabel = new System.Windows.Forms.Label();
            this.selectedDistanceLabel = new System.Windows.Forms.Label();
            this.mousePosition = new System.Windows.Forms.TextBox();
            this.selectedTimestamp = new System.Windows.Forms.TextBox();
            this.selectedDistance = new System.Windows.Forms.TextBox();
            this.ButtonPanel.SuspendLayout();
            this.SuspendLayout();

            // ButtonPanel
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");

            // Cancel
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.OnCancelClick);

            // Ok
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.OnOkClick);

            // mousePositionLabel
            resources.ApplyResources(this.mousePositionLabel, "mousePositionLabel");
            this.mousePositionLabel.Name = "mousePositionLabel";

            // selectedTimestampLabel
            resources.ApplyResources(this.selectedTimestampLabel, "selectedTimestampLabel");
            this.selectedTimestampLabel.Name = "selectedTimestampLabel";

            // selectedDistanceLabel
            resources.ApplyResources(this.selectedDistanceLabel, "selectedDistanceLabel");
            this.selectedDistanceLabel.Name = "selectedDistanceLabel";

            // mousePosition
            resources.ApplyResources(this.mousePosition, "mousePosition");
            this.mousePosition.Name = "mousePosition";
            this.mousePosition.ReadOnly = true;

            // selectedTimestamp
            resources.ApplyResources(this.selectedTimestamp, "selectedTimestamp");
            this.selectedTimestamp.Name = "selectedTimestamp";
            this.selectedTimestamp.ReadOnly = true;

            // selectedDistance
            resources.ApplyResources(this.selectedDistance, "selectedDistance");
            this.selectedDistance.Name = "selectedDistance";
            this.selectedDistance.ReadOnly = true;

            // SplitRunCmdUI
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.selectedDistance);
            this.Controls.Add(this.selectedTimestamp);
            this.Controls.Add(this.mousePosition);
            this.Controls.Add(this.selectedDistanceLabel);
            this.Controls.Add(this.selectedTimestampLabel);
            this.Controls.Add(this.mousePositionLabel);
            this.Name = "SplitRunCmdUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.mousePositionLabel, 0);
            this.Controls.SetChildIndex(this.selectedTimestampLabel, 0);
            this.Controls.SetChildIndex(this.selectedDistanceLabel, 0);
            this.Controls.SetChildIndex(this.mousePosition, 0);
            this.Controls.SetChildIndex(this.selectedTimestamp, 0);
            this.Controls.SetChildIndex(this.selectedDistance, 0);
            this.ButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Resets UI controls to values of current command.
        /// </summary>
        private void ResetUiOnCmdExecution()
        {
            this.mousePosition.Text = (this.run == null) ? null : this.run.Name;
        }

        /// <summary>
        /// Cancel button click function.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void OnCancelClick(object sender, EventArgs e)
        {
            this.CloseCommand();
        }

        /// <summary>
        /// Handles the events need for split.
        /// </summary>
        private void AttachHandlerToMouseEvents()
        {
            BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += new TopCommandChanged_Event(this.TopCommandChanged);
            GestureDispatcher.MouseMove += new ViewMouseEventHandler(this.MouseMove);
            GestureDispatcher.MouseDown += new ViewMouseEventHandler(this.MouseDown);
        }

        /// <summary>
        /// Mouse move event handler.
        /// </summary>
        /// <param name="viewSupportsCursor">Sender of this event.</param>
        /// <param name="eventArgs">The event arguments.</param>
        private void MouseMove(Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor viewSupportsCursor, Brimeto.Sdk.Interfaces.UI.IMouseEventArgsAdapter eventArgs)
        {
            if (this.isTopCommand == false)
            {
                return;
            }

            // this command is only for plan view.
            if ((viewSupportsCursor is HoopsPlanView) == false)
            {
                return;
            }

            if (viewSupportsCursor.CursorDisplayControl.Cursor != Brimeto.Sdk.UserInterfaces.ViewCursorType.Hourglass)
            {
                viewSupportsCursor.CursorDisplayControl.Cursor = Brimeto.Sdk.UserInterfaces.ViewCursorType.Hourglass;
            }
        }

        /// <summary>
        /// Mouse down event handler.
        /// </summary>
        /// <param name="viewSupportsCursor">Sender of this event.</param>
        /// <param name="eventArgs">The event arguments.</param>
        private void MouseDown(Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor viewSupportsCursor, Brimeto.Sdk.Interfaces.UI.IMouseEventArgsAdapter eventArgs)
        {
            if (this.isTopCommand == false)
            {
                return;
            }

            // this command is only for plan view.
            HoopsPlanView planView = viewSupportsCursor as HoopsPlanView;
            if (planView == null)
            {
                return;
            }

            this.mouseDownPoint = planView.ConvertPageToProject(new Brimeto.Vce.Geometry.Point3D(eventArgs.X, eventArgs.Y));

            // let's pick a tolerance of 40 pixels as a reasonable bbox around current cursor to search trajectory points.
            Brimeto.Vce.Geometry.Point3D gridToleranceTopRightPointOfBBox = planView.ConvertPageToGrid(new Brimeto.Vce.Geometry.Point3D(eventArgs.X + (int)MaxToleranceInPixels, eventArgs.Y + (int)MaxToleranceInPixels));
            double clickDistanceInGridLength = Point3D.Distance2D(ref this.mouseDownPoint, ref gridToleranceTopRightPointOfBBox);

            Point3D closestPoint = this.run.ActiveTrajectoryVersion.GetClosestPoint(this.mouseDownPoint);
            double minDistanceInGridLength = Point3D.Distance2D(ref closestPoint, ref this.mouseDownPoint);

            DateTime closestTimeInUtc = this.run.ActiveTrajectoryVersion.GetTimeStampFromTrajectoryPoint(closestPoint).UtcDateTime;
            DateTime runTime = this.run.StartTime;
            if (runTime.ToUniversalTime() > closestTimeInUtc)
            {
                return;
            }

            runTime = this.run.StopTime;
            if (runTime.ToUniversalTime() < closestTimeInUtc)
            {
                return;
            }

            if (minDistanceInGridLength <= clickDistanceInGridLength)
            {
                this.pickedPoint = closestPoint;
            }
            else
            {
                return;
            }

            var markerGpsTime = this.run.ActiveTrajectoryVersion.GetTimeStampFromTrajectoryPoint(this.pickedPoint);
            this.run.MarkerGpsTime = markerGpsTime;

            // display the point clicked
            {
                System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;

                string displayStringFormat = cultureInfo.DateTimeFormat.FullDateTimePattern;
                displayStringFormat = System.Text.RegularExpressions.Regex.Replace(displayStringFormat, "[y]+", "yyyy");

                this.selectedTimestamp.Text = markerGpsTime.UtcDateTime.ToString(displayStringFormat, cultureInfo);

                {
                    var traveledDistanceInLinearInBaseUnit = this.run.ActiveTrajectoryVersion.Trajectory.GetCoveredDistance(Brimeto.Vce.Data.MobileMapping.Time.TimeStamp.FromDateTime(this.run.StartTime, this.run.ContainingMission.POSLeapSeconds), markerGpsTime);
                    var traveledDistanceInDisplayType = this.project.Units.Linear.Convert(Brimeto.Vce.Interfaces.Units.LinearType.MetreBased, traveledDistanceInLinearInBaseUnit, this.project.Units.Linear.DisplayType);

                    this.selectedDistance.Text = this.project.Units.Linear.Format(traveledDistanceInDisplayType, this.project.Units.Linear.Properties);
                }
            }

            (this.Command as SplitRunCmd).SplitTimeStamp = markerGpsTime;

            this.run.ActiveTrajectoryVersion.Visible = true;
            this.run.ActiveTrajectoryVersion.MarkGraphicsDirty();
            this.run.ActiveTrajectoryVersion.MarkerTimestamp = markerGpsTime;
        }

        /// <summary>
        /// Handles top command changed event. This will help in identifying whether current command is active command of this SDK host.
        /// </summary>
        private void TopCommandChanged()
        {
            Brimeto.Vce.UI.Interfaces.ICommandHost commandHost = BrimetoOffice.TheOffice.MainWindow.CommandHost;
            this.isTopCommand = commandHost.IsTopCommand(this.Command);
        }

        /// <summary>
        /// Detaches handlers on Mouse move and mouse down.
        /// </summary>
        private void DetachHandlerOnMouseMove()
        {
            BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= new TopCommandChanged_Event(this.TopCommandChanged);
            GestureDispatcher.MouseMove -= new ViewMouseEventHandler(this.MouseMove);
            GestureDispatcher.MouseDown -= new ViewMouseEventHandler(this.MouseDown);
        }

        /// <summary>
        /// Handle handle destroyed
        /// </summary>
        /// <param name="e">event args</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            this.DetachHandlerOnMouseMove();

            if (this.run.ActiveTrajectoryVersion != null)
            {
                this.run.ActiveTrajectoryVersion.MarkerTimestamp = new Brimeto.Vce.Data.MobileMapping.Time.TimeStamp();
            }

            base.OnHandleDestroyed(e);
        }
    }
}
