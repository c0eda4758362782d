/*
 * Shows the results of a scanner calibration quality check and links them to the map views. The
 * constructor builds the layout, subscribes to the RMS statistics control's two selection events
 * and then starts the check on the owning command, whose results come back through ShowResults.
 * Picking an RMS group colours the trajectory in segments between consecutive entry timestamps,
 * redraws it and renders the scanner point clouds. Picking an entry turns its UTC time into a
 * trajectory position, optionally moves the cutting plane and slice station there, and centres the
 * views. The selected group is kept in mCurrentToolChestRmsValues for later entry selections and
 * for Dispose, which undoes the colouring.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Records;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Data.MobileMapping.Time;
using Brimeto.Vce.Data.ProjectionPlanes;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Brimeto.Vce.UI.MobileMappingCommands.UserControls;
using Brimeto.Vce.UI.MobileMappingCommands.Utils;
using Brimeto.Vce.UI.UIManager;
using ViewHelper = Brimeto.Vce.UI.MobileMappingCommands.Utils.ViewHelper;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    // That host version has the limit-slice window as a class (the stand-in keeps it apart, see stubs/BrimetoMobileMappingNames).
    using ConstructionCommands = Brimeto.Vce.HostVersion.ConstructionCommands;

    /// <summary>
    /// UI of the ScannerCalibrationQualityCheck command.
    /// </summary>
    public class ScannerCalibrationQualityCheckCmdUI : CommandUI
    {
        /// <summary>
        /// One column and three rows: the statistics control fills the 100 percent row, the
        /// checkbox gets an auto-sized row, and a third 20 percent row stays empty.
        /// </summary>
        private TableLayoutPanel mainControlPanel;

        /// <summary>
        /// Raises the group and entry selection events, passing the selected object as the event
        /// sender.
        /// </summary>
        private RmsStatisticsControl rmsStatisticsControl;

        /// <summary>
        /// When checked, selecting an entry also places the cutting plane and slice window at that
        /// entry's station.
        /// </summary>
        private CheckBox checkBoxCoverArea;
        
        /// <summary>
        /// The group picked last; it stays null until the first group selection.
        /// </summary>
        private ScannerCalibrationRmsValues mCurrentToolChestRmsValues;

        /// <summary>
        /// Default Ctor.
        /// </summary>
        /// <param name="cmd">The command that owns this UI.</param>
        public ScannerCalibrationQualityCheckCmdUI(ICommand cmd)
            : base(cmd)
        {
            // Create UserControl components
            InitializeComponent();

            // Both handlers read the selected item from the sender, not from the event arguments.
            rmsStatisticsControl.RmsGroupSelectionChanged += onRmsGroupSelectionChanged;
            rmsStatisticsControl.RmsEntrySelectionChanged += onRmsEntrySelectionChanged;
            
            // The check starts only after the controls exist and the handlers are attached, and
            // only when the owning command is a ScannerCalibrationQualityCheckCmd.
            if (Command is ScannerCalibrationQualityCheckCmd qualityCheckCmd)
            {
                qualityCheckCmd.StartCheck();
            }
        }

        /// <summary>
        /// Gets the current project.
        /// </summary>
        /// <value>The current project.</value>
        public Project CurrentProject => (Command as ScannerCalibrationQualityCheckCmd)?.CurrentUIProject.VceCoreProject;

        /// <summary>
        /// Designer-style layout: the statistics control is 344 by 448 and the checkbox sits below
        /// it at y 457.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainControlPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rmsStatisticsControl = new Brimeto.Vce.UI.MobileMappingCommands.UserControls.RmsStatisticsControl();
            this.checkBoxCoverArea = new System.Windows.Forms.CheckBox();
            this.ButtonPanel.SuspendLayout();
            this.mainControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            this.Cancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Ok
            // 
            this.Ok.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // mainControlPanel
            // 
            this.mainControlPanel.ColumnCount = 1;
            this.mainControlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainControlPanel.Controls.Add(this.rmsStatisticsControl, 0, 0);
            this.mainControlPanel.Controls.Add(this.checkBoxCoverArea, 0, 1);
            this.mainControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainControlPanel.Location = new System.Drawing.Point(0, 0);
            this.mainControlPanel.Name = "mainControlPanel";
            this.mainControlPanel.RowCount = 3;
            this.mainControlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainControlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainControlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainControlPanel.Size = new System.Drawing.Size(350, 500);
            this.mainControlPanel.TabIndex = 2;
            // 
            // rmsStatisticsControl
            // 
            this.rmsStatisticsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rmsStatisticsControl.Location = new System.Drawing.Point(3, 3);
            this.rmsStatisticsControl.Name = "rmsStatisticsControl";
            this.rmsStatisticsControl.Project = null;
            this.rmsStatisticsControl.RmsEntries = null;
            this.rmsStatisticsControl.SelectedRmsEntry = null;
            this.rmsStatisticsControl.Size = new System.Drawing.Size(344, 448);
            this.rmsStatisticsControl.TabIndex = 0;
            // 
            // checkBoxCoverArea
            // 
            this.checkBoxCoverArea.AutoSize = true;
            this.checkBoxCoverArea.Location = new System.Drawing.Point(3, 457);
            this.checkBoxCoverArea.Name = "checkBoxCoverArea";
            this.checkBoxCoverArea.Size = new System.Drawing.Size(80, 17);
            this.checkBoxCoverArea.TabIndex = 1;
            this.checkBoxCoverArea.Text = "";
            this.checkBoxCoverArea.UseVisualStyleBackColor = true;
            this.checkBoxCoverArea.Click += new System.EventHandler(this.checkBoxCoverArea_Click);
            // 
            // ScannerCalibrationQualityCheckCmdUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.mainControlPanel);
            this.Name = "ScannerCalibrationQualityCheckCmdUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.mainControlPanel, 0);
            this.ButtonPanel.ResumeLayout(false);
            this.mainControlPanel.ResumeLayout(false);
            this.mainControlPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed, false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached first so the control raises no events into a form that is
            // being torn down.
            rmsStatisticsControl.RmsGroupSelectionChanged -= onRmsGroupSelectionChanged;
            rmsStatisticsControl.RmsEntrySelectionChanged -= onRmsEntrySelectionChanged;

            // Clearing SegmentColors and then removing and re-adding the trajectory version to the
            // graphics cache under its serial number redraws it without segment colours.
            if (mCurrentToolChestRmsValues != null)
            {
                mCurrentToolChestRmsValues.TrajectoryVersion.ContainingMission.SegmentColors = null;
                mCurrentToolChestRmsValues.TrajectoryVersion.RemoveFromGraphicsCache(
                    mCurrentToolChestRmsValues.TrajectoryVersion.SerialNumber);
                mCurrentToolChestRmsValues.TrajectoryVersion.AddToGraphicsCache(
                    mCurrentToolChestRmsValues.TrajectoryVersion.SerialNumber);
            }

            // Runs even when no group was selected and no point clouds were shown.
            HidePointCloudScans();
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes this instance with <see cref="ScannerCalibrationQualityCheckResult"/> data.
        /// </summary>
        /// <param name="result">The <see cref="ScannerCalibrationQualityCheckResult"/> result.</param>
        internal void ShowResults(ScannerCalibrationQualityCheckResult result)
        {
            // The project is set before the entries and is null when the command is not the
            // expected type.
            rmsStatisticsControl.Project = (Command as ScannerCalibrationQualityCheckCmd)?.CurrentUIProject.VceCoreProject;
            rmsStatisticsControl.RmsEntries = result.RmsEntriesList;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.CloseCommand();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.CloseCommand();
        }
        
        private void onRmsGroupSelectionChanged(object sender, EventArgs e)
        {
            // Senders of any other type are ignored, and the stored selection is kept.
            if (!(sender is ScannerCalibrationRmsValues values))
            {
                return;
            }

            mCurrentToolChestRmsValues = values;

            Random random = new Random();

            // Example: entries at t0, t1 and t2 give two segments, t1 to t0 and t2 to t1, each
            // with its own colour. With fewer than two entries the list stays empty and nothing is
            // coloured.
            values.TrajectoryVersion.ContainingMission.SegmentColors = new List<SegmentColorWTimeInterval>();

            var segmentColors = new List<SegmentColorWTimeInterval>();

            for (int index = 1; index < values.StatisticValues.Count(); index += 1)
            {
                // Each channel is 0 to 99, so every segment colour is dark.
                Color color = Color.FromArgb(random.Next(100), random.Next(100), random.Next(100));

                segmentColors.Add(
                    new SegmentColorWTimeInterval
                    {
                        Color = color,
                        StartTime = ((List<RmsEntry>)values.StatisticValues)[index].Timestamp,
                        StopTime = ((List<RmsEntry>)values.StatisticValues)[index - 1].Timestamp
                    });
            }

            values.TrajectoryVersion.ContainingMission.SegmentColors = segmentColors;

            // Removing and re-adding the version under its serial number makes the new segment
            // colours appear.
            mCurrentToolChestRmsValues.TrajectoryVersion.RemoveFromGraphicsCache(values.TrajectoryVersion.SerialNumber);
            mCurrentToolChestRmsValues.TrajectoryVersion.AddToGraphicsCache(values.TrajectoryVersion.SerialNumber);

            ShowPointCloudScans();
        }

        private void onRmsEntrySelectionChanged(object sender, EventArgs e)
        {
            RmsEntry rmsEntry = sender as RmsEntry;
            double leapSeconds = mCurrentToolChestRmsValues.TrajectoryVersion.ContainingMission.POSLeapSeconds;
            // Converted with the mission's leap seconds so it is on the same time scale as the
            // trajectory.
            TimeStamp rmsEntryTimeStamp = TimeStamp.FromUtcDateTime(rmsEntry.Timestamp, leapSeconds);
            if (checkBoxCoverArea.Checked)
            {
                if (mCurrentToolChestRmsValues != null)
                {
                    // Show the CuttingPlaneView
                    ProjectionPlane projectionPlane = Utils.ViewHelper.ShowCuttingPlaneView(mCurrentToolChestRmsValues.TrajectoryVersion, "", "", true);

                    // Set the station/offset
                    var sliceWindow = BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.OfType<ConstructionCommands.LimitSliceWindow>().FirstOrDefault();
                    // Example: if the trajectory covers 250 m between the run start and the
                    // entry's time, the plane offset and the slider station both become 250.
                    TimeStamp timestamp = TimeStamp.FromUtcDateTime(mCurrentToolChestRmsValues.TrajectoryVersion.Run.StartTime, leapSeconds);
                    double stationOnTrajectory = mCurrentToolChestRmsValues.TrajectoryVersion.Trajectory.GetCoveredDistance(timestamp, rmsEntryTimeStamp);
                    projectionPlane.Offset = stationOnTrajectory;

                    // The slice window may not be open, and then only the plane offset changes.
                    if (sliceWindow != null)
                    {
                        sliceWindow.SliderData.CurrentStation = stationOnTrajectory;
                    }
                }
            }

            // Centres on the first point that the timeline returns around the entry's time,
            // whether or not the checkbox is checked.
            ViewHelper.CenterViews(mCurrentToolChestRmsValues.TrajectoryVersion.Trajectory.TrajectoryTimeLine.ExtractAroundTime2P(rmsEntryTimeStamp).FirstOrDefault().Value);
        }

        private void checkBoxCoverArea_Click(object sender, EventArgs e)
        {

        }

        private void ShowPointCloudScans()
        {
            // The list of scans is wrapped in a one-element array, so the outer loop runs once.
            var scans = new[] { Enumerable.OfType<MobileMappingScan>(mCurrentToolChestRmsValues.Run).ToList<MobileMappingScan>() };
            
            foreach (var run in scans)
            {
                foreach (var scan in run)
                {
                    var device =
                        CurrentProject.Concordance[scan.CaptureDeviceSerialNumber] as MobileMappingCaptureDevice;

                    // Skips scans whose device is unknown or not a scanner, and scans without
                    // point cloud data.
                    if (device == null || device.DeviceType != MobileMappingCaptureDeviceType.Scanner ||
                        scan.PointCloudScans == null || scan.PointCloudScans.Length == 0)
                    {
                        continue;
                    }

                    // Of several point clouds, only the one with the highest serial number is
                    // coloured.
                    var mobileMappingScanData = scan.PointCloudScans.OrderByDescending(p => p.SerialNumber).FirstOrDefault();

                    if (mobileMappingScanData != null)
                    {
                        // A device name containing "left" in any letter case gives red; every
                        // other scanner gives green.
                        mobileMappingScanData.Color = device.Name.ToLower().Contains("left")
                            ? Color.Red
                            : Color.Green;
                    }
                }
            }
            
            // Rendering runs after all colours are set so the new colours are drawn.
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(SnapInGuid.MobileMapping_Scanner_RenderPointClouds);
        }

        private void HidePointCloudScans()
        {
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(SnapInGuid.MobileMapping_Scanner_HideScanners);
        }
    }
}
