/*
 * Assigns elevations to contour polylines that a user-picked crossing line cuts through. Picking
 * the end point, or pressing Ok, runs ComputeElevations. It checks the inputs, then FindContours
 * collects the visible, unlocked polylines the line meets and sorts them by station. Elevations
 * are then either interpolated between contours that already have one, or stepped from a start
 * elevation by a fixed interval. CommitElevations writes the new values inside one transaction and
 * ShowResult reports how many changed. The end point then becomes the next start point, so
 * crossings can be chained; the contours list and elevatedCount carry state between these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.DiskIO;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.EditLocking;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Units;
using Appearance = Infragistics.Win.Appearance;
using ICommand = Brimeto.Vce.UI.Interfaces.ICommand;
using ToolTip = System.Windows.Forms.ToolTip;
using ValueChangedEventArgs = Brimeto.Sdk.UI.ValueChangedEventArgs;
using ComponentUpdateCause = Brimeto.Sdk.UI.InputMethod;
using IUseViewFilter = Brimeto.Vce.Graphics.IUseViewFilter;
using Layer = Brimeto.Vce.Core.Components.Layer;

namespace Takeoff.UI
{
    public class ElevateContoursByCrossingUI : CommandUI
    {
        private StatusProvider statusProvider;

        private IContainer components;

        private UltraExplorerBar explorerBar;

        private UltraExplorerBarContainerControl settingsContainer;

        private Label directionLabel;

        private UltraExplorerBarContainerControl crossingLineContainer;

        private Label resultLabel;

        private Label startPointLabel;

        private CoordinateEdit startPointEdit;

        private Label endPointLabel;

        private CoordinateEdit endPointEdit;

        private Label intervalLabel;

        private RadioButton ascendingRadioButton;

        private ElevationEdit startElevationEdit;

        private Label startElevationLabel;

        private RadioButton descendingRadioButton;

        private Button lowerElevationButton;

        private Button incrementIntervalButton;

        private Button decrementIntervalButton;

        private Button raiseElevationButton;

        private DistanceEdit intervalEdit;

        private CheckBox interpolateCheckBox;

        private List<Contour> contours;

        private int elevatedCount;

        private IndependentZHelpProvider helpProvider;

        private ToolTip toolTip;

        private ButtonTool optionsTool;

        /// <summary>
        /// Each access reads the current office project again; nothing is cached in this class.
        /// </summary>
        private Project VceProject
        {
            get
            {
                return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            }
        }

        /// <summary>
        /// Only the options button tool created in the constructor is handled here; clicks on any
        /// other tool key are ignored.
        /// </summary>
        internal void ToolClick(ToolClickEventArgs e)
        {
            if (e.Tool.Key == optionsTool.Key)
            {
                ((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(global::d.l("", 60479), new object[0]);
            }
        }

        /// <summary>
        /// Builds the options tool from the command's own key and borrows the caption and small
        /// image of another command from the processor's list. That tool is registered as this
        /// command's only internal tool.
        /// </summary>
        public ElevateContoursByCrossingUI(ICommand cmd)
            : base(cmd)
        {
            contours = new List<Contour>();
            InitializeComponent();
            // The increment and raise buttons share one tooltip text, and the decrement and lower
            // buttons share another, matching their paired up and down roles.
            toolTip.SetToolTip(incrementIntervalButton, AssemblyContext.GetResourceString(global::d.l("", 57435), true));
            toolTip.SetToolTip(raiseElevationButton, AssemblyContext.GetResourceString(global::d.l("", 57435), true));
            toolTip.SetToolTip(decrementIntervalButton, AssemblyContext.GetResourceString(global::d.l("", 57801), true));
            toolTip.SetToolTip(lowerElevationButton, AssemblyContext.GetResourceString(global::d.l("", 57801), true));
            IUiCommandProcessor commandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
            optionsTool = new ButtonTool(string.Concat(((IBaseCommand)Command).Key, global::d.l("", 60588)));
            ICommand command = (ICommand)commandProcessor.CommandList[global::d.l("", 61224)];
            optionsTool.SharedProps.Caption = command.CleanCaption();
            optionsTool.SharedProps.AppearancesSmall.Appearance.Image = command.ImageSmall.ToBitmap(false);
            Command.InternalTools = new ToolBase[1] { optionsTool };
            // Skipped in design mode so the designer does not read the current project.
            if (!base.DesignMode)
            {
                // All four editors are locked to the project's coordinate system, so points,
                // elevations and the interval are entered in the same system.
                startPointEdit.LockedCoordinateSystem = ((ISpacialContainer)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.TTL_Project)).CoordinateSystemDefinition;
                endPointEdit.LockedCoordinateSystem = startPointEdit.LockedCoordinateSystem;
                startElevationEdit.LockedCoordinateSystem = startPointEdit.LockedCoordinateSystem;
                intervalEdit.LockedCoordinateSystem = startPointEdit.LockedCoordinateSystem;
            }
        }

        /// <summary>
        /// Interpolation takes its values from contours that already have elevations. The interval,
        /// start elevation, direction and step controls play no part in it, so they are disabled
        /// while the box is checked.
        /// </summary>
        private void InterpolateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // flag is true when interpolation is off, which is when the manual controls are
            // needed.
            bool flag = interpolateCheckBox.Checked == false;
            incrementIntervalButton.Enabled = flag;
            ((Control)intervalEdit).Enabled = flag;
            ((Control)startElevationEdit).Enabled = flag;
            decrementIntervalButton.Enabled = flag;
            descendingRadioButton.Enabled = flag;
            lowerElevationButton.Enabled = flag;
            ascendingRadioButton.Enabled = flag;
            raiseElevationButton.Enabled = flag;
            // In interpolate mode the only input left is the crossing line, so focus goes straight
            // to the start point.
            if (!flag)
            {
                startPointEdit.Focus();
            }
        }

        /// <summary>
        /// LoadOptions sets the interpolate box, which raises CheckedChanged when the stored value
        /// differs, so the enabled state of the controls follows the saved option.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadOptions();
            resultLabel.Text = "";
            resultLabel.Refresh();
            if (!base.DesignMode)
            {
                helpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
            }
            // Help navigator and keyword are attached to the whole panel, so help opens at this
            // command's topic.
            helpProvider.SetHelpNavigator(this, (HelpNavigator)global::a.agx(15));
            helpProvider.SetHelpKeyword(this, global::d.l("", 61499));
            if (interpolateCheckBox.Checked)
            {
                startPointEdit.Focus();
            }
        }

        /// <summary>
        /// Options are saved only on a disposing call and before the components are disposed,
        /// because SaveOptions reads the live control values.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                SaveOptions();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two explorer bar groups: settings, with the interpolate, interval, elevation
        /// and direction controls, and the crossing line, with both point editors and the result
        /// label. It also wires every event handler and makes Ok and Cancel the accept and cancel
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ElevateContoursByCrossingUI));
            Appearance appearance = new Appearance();
            UltraExplorerBarGroup ultraExplorerBarGroup = new UltraExplorerBarGroup();
            UltraExplorerBarGroup ultraExplorerBarGroup2 = new UltraExplorerBarGroup();
            settingsContainer = new UltraExplorerBarContainerControl();
            interpolateCheckBox = new CheckBox();
            intervalEdit = new DistanceEdit();
            statusProvider = new StatusProvider(components);
            incrementIntervalButton = new Button();
            decrementIntervalButton = new Button();
            raiseElevationButton = new Button();
            lowerElevationButton = new Button();
            startElevationEdit = new ElevationEdit();
            startElevationLabel = new Label();
            descendingRadioButton = new RadioButton();
            ascendingRadioButton = new RadioButton();
            intervalLabel = new Label();
            directionLabel = new Label();
            crossingLineContainer = new UltraExplorerBarContainerControl();
            endPointLabel = new Label();
            endPointEdit = new CoordinateEdit();
            resultLabel = new Label();
            startPointLabel = new Label();
            startPointEdit = new CoordinateEdit();
            explorerBar = new UltraExplorerBar();
            helpProvider = new IndependentZHelpProvider();
            toolTip = new ToolTip(components);
            ButtonPanel.SuspendLayout();
            settingsContainer.SuspendLayout();
            crossingLineContainer.SuspendLayout();
            ((ISupportInitialize)explorerBar).BeginInit();
            explorerBar.SuspendLayout();
            SuspendLayout();
            componentResourceManager.ApplyResources(ButtonPanel, global::d.l("", 62024));
            componentResourceManager.ApplyResources(Cancel, global::d.l("", 62361));
            Cancel.Click += Cancel_Click;
            componentResourceManager.ApplyResources(Ok, global::d.l("", 60775));
            Ok.Click += Ok_Click;
            settingsContainer.Controls.Add(interpolateCheckBox);
            settingsContainer.Controls.Add(intervalEdit);
            settingsContainer.Controls.Add(incrementIntervalButton);
            settingsContainer.Controls.Add(decrementIntervalButton);
            settingsContainer.Controls.Add(raiseElevationButton);
            settingsContainer.Controls.Add(lowerElevationButton);
            settingsContainer.Controls.Add(startElevationEdit);
            settingsContainer.Controls.Add(startElevationLabel);
            settingsContainer.Controls.Add(descendingRadioButton);
            settingsContainer.Controls.Add(ascendingRadioButton);
            settingsContainer.Controls.Add(intervalLabel);
            settingsContainer.Controls.Add(directionLabel);
            componentResourceManager.ApplyResources(settingsContainer, global::d.l("", 58558));
            settingsContainer.Name = global::d.l("", 58558);
            componentResourceManager.ApplyResources(interpolateCheckBox, global::d.l("", 63366));
            interpolateCheckBox.BackColor = Color.Transparent;
            interpolateCheckBox.Name = global::d.l("", 63366);
            interpolateCheckBox.UseVisualStyleBackColor = false;
            interpolateCheckBox.CheckedChanged += InterpolateCheckBox_CheckedChanged;
            componentResourceManager.ApplyResources(intervalEdit, global::d.l("", 59995));
            intervalEdit.AutoTabInGrid = false;
            ((Control)intervalEdit).BackColor = Color.Transparent;
            intervalEdit.CursorStyle = (CursorStyle)11;
            intervalEdit.DistanceMin = 0.0;
            ((Control)intervalEdit).Name = global::d.l("", 59995);
            intervalEdit.ShowCircleCursor = false;
            ((ContainerControlDefault)intervalEdit).StatusProvider = statusProvider;
            intervalEdit.TabsNeeded = 0;
            intervalEdit.ValueChanged += IntervalEdit_ValueChanged;
            componentResourceManager.ApplyResources(incrementIntervalButton, global::d.l("", 61916));
            incrementIntervalButton.Name = global::d.l("", 61916);
            incrementIntervalButton.UseVisualStyleBackColor = true;
            incrementIntervalButton.Click += IncrementIntervalButton_Click;
            componentResourceManager.ApplyResources(decrementIntervalButton, global::d.l("", 59754));
            decrementIntervalButton.Name = global::d.l("", 59754);
            decrementIntervalButton.UseVisualStyleBackColor = true;
            decrementIntervalButton.Click += DecrementIntervalButton_Click;
            componentResourceManager.ApplyResources(raiseElevationButton, global::d.l("", 57372));
            raiseElevationButton.Name = global::d.l("", 57372);
            raiseElevationButton.UseVisualStyleBackColor = true;
            raiseElevationButton.Click += RaiseElevationButton_Click;
            componentResourceManager.ApplyResources(lowerElevationButton, global::d.l("", 59701));
            lowerElevationButton.Name = global::d.l("", 59701);
            lowerElevationButton.UseVisualStyleBackColor = true;
            lowerElevationButton.Click += LowerElevationButton_Click;
            componentResourceManager.ApplyResources(startElevationEdit, global::d.l("", 59394));
            startElevationEdit.AutoTabInGrid = false;
            ((Control)startElevationEdit).BackColor = Color.Transparent;
            ((AnchoredMouseInputBase)startElevationEdit).CursorStyle = (CursorStyle)11;
            ((AngularDesignerProperties)startElevationEdit.FormatProperty).SingleRevolutionMode = 2;
            ((Control)startElevationEdit).Name = global::d.l("", 59394);
            startElevationEdit.TabsNeeded = 0;
            startElevationEdit.ValueChanged += StartElevationEdit_ValueChanged;
            componentResourceManager.ApplyResources(startElevationLabel, global::d.l("", 60544));
            startElevationLabel.BackColor = Color.Transparent;
            startElevationLabel.Name = global::d.l("", 60544);
            componentResourceManager.ApplyResources(descendingRadioButton, global::d.l("", 61160));
            descendingRadioButton.BackColor = Color.Transparent;
            descendingRadioButton.Name = global::d.l("", 61160);
            descendingRadioButton.TabStop = true;
            descendingRadioButton.UseVisualStyleBackColor = false;
            componentResourceManager.ApplyResources(ascendingRadioButton, global::d.l("", 58156));
            ascendingRadioButton.BackColor = Color.Transparent;
            ascendingRadioButton.Name = global::d.l("", 58156);
            ascendingRadioButton.TabStop = true;
            ascendingRadioButton.UseVisualStyleBackColor = false;
            componentResourceManager.ApplyResources(intervalLabel, global::d.l("", 60898));
            intervalLabel.BackColor = Color.Transparent;
            intervalLabel.Name = global::d.l("", 60898);
            componentResourceManager.ApplyResources(directionLabel, global::d.l("", 62126));
            directionLabel.BackColor = Color.Transparent;
            directionLabel.Name = global::d.l("", 62126);
            crossingLineContainer.Controls.Add(endPointLabel);
            crossingLineContainer.Controls.Add(endPointEdit);
            crossingLineContainer.Controls.Add(resultLabel);
            crossingLineContainer.Controls.Add(startPointLabel);
            crossingLineContainer.Controls.Add(startPointEdit);
            componentResourceManager.ApplyResources(crossingLineContainer, global::d.l("", 61346));
            crossingLineContainer.Name = global::d.l("", 61346);
            componentResourceManager.ApplyResources(endPointLabel, global::d.l("", 59038));
            endPointLabel.BackColor = Color.Transparent;
            endPointLabel.Name = global::d.l("", 59038);
            componentResourceManager.ApplyResources(endPointEdit, global::d.l("", 59421));
            endPointEdit.AngleCursorStyle = (AngleStyle)1;
            endPointEdit.AutoTabInGrid = false;
            ((Control)endPointEdit).BackColor = Color.Transparent;
            endPointEdit.CoordinateType = new CoordinateType[1];
            endPointEdit.DisplayPointID = false;
            ((AngularDesignerProperties)endPointEdit.FormatProperty).SingleRevolutionMode = 2;
            ((Control)endPointEdit).Name = global::d.l("", 59421);
            endPointEdit.TabsNeeded = 3;
            endPointEdit.ValueChanged += EndPointEdit_ValueChanged;
            componentResourceManager.ApplyResources(resultLabel, global::d.l("", 59781));
            resultLabel.BackColor = Color.Transparent;
            resultLabel.ForeColor = SystemColors.ControlText;
            resultLabel.Name = global::d.l("", 59781);
            componentResourceManager.ApplyResources(startPointLabel, global::d.l("", 59349));
            startPointLabel.BackColor = Color.Transparent;
            startPointLabel.Name = global::d.l("", 59349);
            componentResourceManager.ApplyResources(startPointEdit, global::d.l("", 57920));
            startPointEdit.AngleCursorStyle = (AngleStyle)1;
            startPointEdit.AutoTab = true;
            startPointEdit.AutoTabInGrid = false;
            ((Control)startPointEdit).BackColor = Color.Transparent;
            startPointEdit.CoordinateType = new CoordinateType[1];
            startPointEdit.DisplayPointID = false;
            ((AngularDesignerProperties)startPointEdit.FormatProperty).SingleRevolutionMode = 2;
            ((Control)startPointEdit).Name = global::d.l("", 57920);
            startPointEdit.TabsNeeded = 1;
            startPointEdit.ValueChanged += StartPointEdit_ValueChanged;
            explorerBar.AcceptsFocus = DefaultableBoolean.False;
            explorerBar.AnimationEnabled = false;
            appearance.Cursor = Cursors.Default;
            componentResourceManager.ApplyResources(appearance.FontData, global::d.l("", 63682));
            componentResourceManager.ApplyResources(appearance, global::d.l("", 59840));
            appearance.ForceApplyResources = global::d.l("", 63374);
            explorerBar.Appearance = appearance;
            explorerBar.BorderStyle = UIElementBorderStyle.None;
            explorerBar.Controls.Add(settingsContainer);
            explorerBar.Controls.Add(crossingLineContainer);
            componentResourceManager.ApplyResources(explorerBar, global::d.l("", 61672));
            ultraExplorerBarGroup.Container = settingsContainer;
            ultraExplorerBarGroup.Settings.ContainerHeight = global::a.agx(63);
            ultraExplorerBarGroup.Settings.Style = (GroupStyle)global::a.agx(11);
            componentResourceManager.ApplyResources(ultraExplorerBarGroup, global::d.l("", 60594));
            ((SubObjectBase)ultraExplorerBarGroup).ForceApplyResources = "";
            ultraExplorerBarGroup2.Container = crossingLineContainer;
            ultraExplorerBarGroup2.Settings.ContainerHeight = global::a.agx(64);
            componentResourceManager.ApplyResources(ultraExplorerBarGroup2, global::d.l("", 58847));
            ((SubObjectBase)ultraExplorerBarGroup2).ForceApplyResources = "";
            explorerBar.Groups.AddRange(new UltraExplorerBarGroup[2] { ultraExplorerBarGroup, ultraExplorerBarGroup2 });
            explorerBar.GroupSettings.ShowExpansionIndicator = DefaultableBoolean.False;
            explorerBar.GroupSettings.Style = (GroupStyle)global::a.agx(11);
            explorerBar.Margins.Bottom = 4;
            explorerBar.Margins.Left = 4;
            explorerBar.Margins.Right = 4;
            explorerBar.Margins.Top = 4;
            explorerBar.Name = global::d.l("", 61672);
            explorerBar.ShowDefaultContextMenu = false;
            explorerBar.UseLargeGroupHeaderImages = DefaultableBoolean.False;
            explorerBar.GroupCollapsing += ExplorerBar_GroupCollapsing;
            componentResourceManager.ApplyResources(helpProvider, global::d.l("", 58224));
            helpProvider.Tag = "";
            base.AcceptButton = Ok;
            componentResourceManager.ApplyResources(this, global::d.l("", 57349));
            base.CancelButton = Cancel;
            base.Controls.Add(explorerBar);
            base.Name = global::d.l("", 57956);
            base.Controls.SetChildIndex(ButtonPanel, 0);
            base.Controls.SetChildIndex(explorerBar, 0);
            ButtonPanel.ResumeLayout(false);
            ((ISupportInitialize)explorerBar).EndInit();
            explorerBar.ResumeLayout(false);
            settingsContainer.ResumeLayout(false);
            settingsContainer.PerformLayout();
            crossingLineContainer.ResumeLayout(false);
            crossingLineContainer.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Restores the four stored options. When nothing is stored, direction defaults to
        /// ascending and interpolation defaults to on.
        /// </summary>
        private void LoadOptions()
        {
            double distance = OptionsManager.GetDouble(global::d.l("", 57822), global::a.d(5));
            intervalEdit.SetDistance(distance, (IProject)VceProject);
            bool ascending = OptionsManager.GetBool(global::d.l("", 58600), true);
            ascendingRadioButton.Checked = ascending;
            // Both radio buttons are set explicitly so exactly one direction is checked after
            // loading.
            descendingRadioButton.Checked = ascending == false;
            double elevation = OptionsManager.GetDouble(global::d.l("", 61822), global::a.d(2));
            startElevationEdit.SetElevation(elevation, (IProject)VceProject);
            interpolateCheckBox.Checked = OptionsManager.GetBool(global::d.l("", 59121), true);
        }

        /// <summary>
        /// Stores the current interval, direction, start elevation and interpolate state so the
        /// next LoadOptions restores them.
        /// </summary>
        private void SaveOptions()
        {
            OptionsManager.SetValue(global::d.l("", 58123), intervalEdit.Distance);
            OptionsManager.SetValue(global::d.l("", 62234), ascendingRadioButton.Checked);
            OptionsManager.SetValue(global::d.l("", 61445), startElevationEdit.Elevation);
            OptionsManager.SetValue(global::d.l("", 62176), interpolateCheckBox.Checked);
        }

        /// <summary>
        /// Picks a 2D viewing. It tries the end point's click window first, then the start point's,
        /// then the active view's viewing when that view is a 2D graphics form. It returns null
        /// when none applies.
        /// </summary>
        private I2DViewing GetViewing()
        {
            I2DViewing viewing = null;
            IViewSupportsCursor clickWindow = endPointEdit.ClickWindow;
            if (clickWindow == null)
            {
                clickWindow = startPointEdit.ClickWindow;
            }
            if (clickWindow == null)
            {
                I2DGraphicsForm graphicsForm = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as I2DGraphicsForm;
                if (graphicsForm != null)
                {
                    viewing = graphicsForm.Viewing as I2DViewing;
                }
            }
            else
            {
                viewing = clickWindow as I2DViewing;
            }
            return viewing;
        }

        /// <summary>
        /// Fills contours with the unlocked polylines that the start–end line crosses. It returns
        /// false, with an error on the start point editor, when nothing usable is found. Locked
        /// contours are left out, but their lock reasons are gathered and appended to whichever
        /// message is shown.
        /// </summary>
        private bool FindContours()
        {
            contours.Clear();
            Point3D startPoint = startPointEdit.Coordinate;
            Point3D endPoint = endPointEdit.Coordinate;
            PolySeg crossingLine = new PolySeg(new Brimeto.Vce.Geometry.PolySeg.Segment.Line(startPoint, endPoint));
            // With the begin station at zero, each station found below is the distance from the
            // start point along the crossing line.
            crossingLine.BeginStation = 0.0;
            Intersections intersections = new Intersections();
            // Null when there is no project or no usable view filter; empty when no visible layer
            // has members.
            ICollection serials = GetVisibleEntities();
            if (serials == null || serials.Count <= 0)
            {
                statusProvider.SetError(startPointEdit, AssemblyContext.GetResourceString(global::d.l("", 60229), true));
                return false;
            }
            int elevatedFound = 0;
            int unelevatedFound = 0;
            IEditLockReasonCollection lockReasons = null;
            foreach (uint serial in serials)
            {
                ISnapIn snapIn = VceProject.Concordance.Lookup(serial);
                IPolyseg polyseg = snapIn as IPolyseg;
                // Entities that are not polylines, or are not world view members, cannot be
                // contours and are skipped.
                if (polyseg == null || !ISnapInHelpers.IsWorldViewMember(snapIn))
                {
                    continue;
                }
                PolySeg contourLine = ((IHorizontalPolyseg)polyseg).ComputePolySeg();
                if (contourLine == null || contourLine.NumberOfNodes == 0)
                {
                    continue;
                }
                // The same Intersections instance is passed to every contour's test, and only a
                // non-empty result counts as a crossing.
                if (!crossingLine.Intersect(contourLine, true, intersections) || ((List<Intersection>)intersections).Count <= 0)
                {
                    continue;
                }
                // Only the first intersection is used, so a contour that crosses the line twice
                // still yields one entry.
                Point3D crossingPoint = ((List<Intersection>)intersections)[0].Point;
                Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment;
                double segmentDistance;
                Point3D pointOnLine;
                double station;
                Vector3D direction;
                double offset;
                Brimeto.Vce.Geometry.Side side;
                // The crossing point is projected back onto the line to get its station, which
                // later fixes the contour's place in the sort.
                if (!crossingLine.FindPointFromPoint(crossingPoint, out segment, out segmentDistance, out pointOnLine, out station, out direction, out offset, out side))
                {
                    continue;
                }
                IEditLockReasonCollection locks = EditLockingManager.GetAllLocks((IProject)VceProject, snapIn);
                // A contour with any edit lock is not added. Its reasons are merged into the first
                // non-empty lock collection so one message can list them all.
                if (!locks.IsEmpty)
                {
                    if (lockReasons == null)
                    {
                        lockReasons = locks;
                    }
                    else
                    {
                        lockReasons.Add(locks);
                    }
                }
                else
                {
                    Contour contour = new Contour(polyseg);
                    contour.Station = station;
                    // After GetElevation, Elevated decides whether the contour counts as an
                    // existing anchor or as one still to be set.
                    contour.GetElevation();
                    if (contour.Elevated)
                    {
                        elevatedFound++;
                    }
                    else
                    {
                        unelevatedFound++;
                    }
                    contours.Add(contour);
                }
            }
            if (contours.Count == 0)
            {
                string noContoursMessage = AssemblyContext.GetResourceString(global::d.l("", 60229), true);
                if (lockReasons != null && !lockReasons.IsEmpty)
                {
                    noContoursMessage = string.Concat(noContoursMessage, Environment.NewLine, EditLockingHelper.GetMessage(lockReasons));
                }
                statusProvider.SetError(startPointEdit, noContoursMessage);
                return false;
            }
            // Sorting by station puts the list in order along the line from the start point.
            // ComputeElevations relies on this, treating list positions as equal steps.
            contours.Sort(Contour.CompareStation);
            // If every found contour already has an elevation there is nothing to assign, so this
            // is reported as a failure.
            if (unelevatedFound == 0)
            {
                string allElevatedMessage = AssemblyContext.GetResourceString(global::d.l("", 62734), true);
                if (lockReasons != null && !lockReasons.IsEmpty)
                {
                    allElevatedMessage = string.Concat(allElevatedMessage, Environment.NewLine, EditLockingHelper.GetMessage(lockReasons));
                }
                statusProvider.SetError(startPointEdit, allElevatedMessage);
                return false;
            }
            // Interpolation needs two elevated contours to get a slope; one anchor or none is not
            // enough.
            if (interpolateCheckBox.Checked && elevatedFound < 2)
            {
                string tooFewElevatedMessage = AssemblyContext.GetResourceString(global::d.l("", 62336), true);
                if (lockReasons != null && !lockReasons.IsEmpty)
                {
                    tooFewElevatedMessage = string.Concat(tooFewElevatedMessage, Environment.NewLine, EditLockingHelper.GetMessage(lockReasons));
                }
                statusProvider.SetError(startPointEdit, tooFewElevatedMessage);
                return false;
            }
            // Partial success: some contours were usable, so the lock message is shown as a notice
            // but the method still returns true.
            if (lockReasons != null && !lockReasons.IsEmpty)
            {
                statusProvider.SetError(startPointEdit, EditLockingHelper.GetMessage(lockReasons));
            }
            return contours.Count > 0;
        }

        /// <summary>
        /// Collects entity serials from the active view's filter, or from the project's default
        /// filter when the view has none. An isolated layer limits the result to that layer's
        /// members. Otherwise each layer is included when its override says visible. A layer with
        /// no override is included when the filter's UnlayeredEntityVisibility is its zero value.
        /// </summary>
        private ICollection GetVisibleEntities()
        {
            Form activeView = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as Form;
            Project project = VceProject;
            if (project == null)
            {
                return null;
            }
            ViewFilterCollection viewFilters = (ViewFilterCollection)project.GetMemberContainer((MandatoryContainers)7);
            uint viewFilterSerial = viewFilters.DefaultViewFilterSerial;
            if (activeView != null)
            {
                IUseViewFilter useViewFilter = activeView as IUseViewFilter;
                if (useViewFilter != null)
                {
                    viewFilterSerial = useViewFilter.ViewFilter;
                }
            }
            ViewFilter viewFilter = null;
            if (((EntityContainerBase)viewFilters).Contains(viewFilterSerial))
            {
                viewFilter = ((EntityContainerBase)viewFilters)[viewFilterSerial] as ViewFilter;
            }
            if (viewFilter == null)
            {
                return null;
            }
            LayerCollection layers = (LayerCollection)project.GetMemberContainer((MandatoryContainers)4);
            List<uint> serials = new List<uint>();
            uint isolatedLayerSerial = viewFilter.IsolatedLayerSerial;
            if (isolatedLayerSerial != 0u)
            {
                Layer isolatedLayer = ((EntityContainerBase)layers).Lookup(isolatedLayerSerial) as Layer;
                serials.AddRange((IEnumerable<uint>)isolatedLayer.Members);
            }
            else
            {
                foreach (Layer layer in (EntityContainerBase)layers)
                {
                    bool visible = (int)viewFilter.UnlayeredEntityVisibility == 0;
                    if (viewFilter.LayerOverrides.Contains(layer.SerialNumber))
                    {
                        visible = viewFilter.LayerOverrides[layer.SerialNumber].Visible;
                    }
                    if (visible)
                    {
                        serials.AddRange((IEnumerable<uint>)layer.Members);
                    }
                }
            }
            return serials;
        }

        /// <summary>
        /// Elevation change per list position. For example, 100 at index 1 and 104 at index 3 give
        /// (104 − 100) / (3 − 1) = 2 per step.
        /// </summary>
        private double ComputeSlope(double toElevation, double fromElevation, int fromIndex, int toIndex)
        {
            return (toElevation - fromElevation) / (toIndex - fromIndex);
        }

        /// <summary>
        /// Checks the inputs, finds the contours and sets the Elevation of every unelevated one.
        /// Nothing is written to the project here; it returns false after setting an error or focus
        /// on the first problem.
        /// </summary>
        private bool ComputeElevations()
        {
            // A non-empty status message on the interval editor means its text did not parse, so
            // no work is done until it is corrected.
            if (((ContainerControlDefault)intervalEdit).StatusMessage != string.Empty)
            {
                ((Control)intervalEdit).Focus();
                return false;
            }
            statusProvider.SetError(intervalEdit, string.Empty);
            statusProvider.SetError(startElevationEdit, string.Empty);
            // The interval and start elevation must be numbers only in fixed-step mode, since
            // interpolation ignores them.
            if (!interpolateCheckBox.Checked)
            {
                if (double.IsNaN(intervalEdit.Distance))
                {
                    statusProvider.SetError(intervalEdit, AssemblyContext.GetResourceString(global::d.l("", 60061), true));
                    return false;
                }
                if (double.IsNaN(startElevationEdit.Elevation))
                {
                    statusProvider.SetError(startElevationEdit, AssemblyContext.GetResourceString(global::d.l("", 62477), true));
                    return false;
                }
            }
            if (!FindContours())
            {
                startPointEdit.Focus();
                return false;
            }
            // The first loop finds the first two elevated contours. The starting elevation is then
            // extrapolated back to index 0, so contours before the first anchor also get values.
            // Example: [u, 100, u, 104, u] gives slope 2 and start 98, and the second loop then
            // assigns 98, 102 and 106 to the three unelevated ones.
            if (interpolateCheckBox.Checked)
            {
                double elevation = double.NaN;
                double slope = double.NaN;
                double fromElevation = double.NaN;
                double toElevation = double.NaN;
                int fromIndex = 0;
                int toIndex = 0;
                for (int index = 0; index < contours.Count; index++)
                {
                    if (contours[index].Elevated)
                    {
                        if (double.IsNaN(fromElevation))
                        {
                            fromIndex = index;
                            fromElevation = contours[index].Elevation;
                        }
                        else
                        {
                            toIndex = index;
                            toElevation = contours[index].Elevation;
                            break;
                        }
                    }
                }
                slope = ComputeSlope(toElevation, fromElevation, fromIndex, toIndex);
                elevation = fromElevation - slope * fromIndex;
                for (int index = 0; index < contours.Count; index++)
                {
                    // At each anchor the slope is recomputed toward the next anchor. Past the last
                    // anchor no next one is found, so the previous slope carries on to the end of
                    // the list.
                    if (contours[index].Elevated)
                    {
                        fromIndex = index;
                        fromElevation = contours[index].Elevation;
                        for (int next = index + 1; next < contours.Count; next++)
                        {
                            if (contours[next].Elevated)
                            {
                                toIndex = next;
                                toElevation = contours[next].Elevation;
                                slope = ComputeSlope(toElevation, fromElevation, fromIndex, toIndex);
                                break;
                            }
                        }
                        elevation = contours[index].Elevation;
                    }
                    else
                    {
                        contours[index].Elevation = elevation;
                    }
                    // Runs for both kinds of entry, so the running value always sits one step
                    // ahead of the current list position.
                    elevation += slope;
                }
            }
            else
            {
                // Each contour takes start + k × interval by its list position k. Already elevated
                // contours keep their value but still use up a step. For example, start 100,
                // interval 2 and three contours ascending give 100, 102 and 104.
                double elevation = startElevationEdit.Elevation;
                double interval = intervalEdit.Distance;
                if (descendingRadioButton.Checked)
                {
                    interval *= global::a.d(7);
                }
                // The start elevation editor moves to the value after the last contour (106 in the
                // example), so the next crossing continues the sequence.
                double nextElevation = elevation + interval * contours.Count;
                startElevationEdit.SetElevation(nextElevation, (IProject)VceProject);
                foreach (Contour contour in contours)
                {
                    if (!contour.Elevated)
                    {
                        contour.Elevation = elevation;
                    }
                    elevation += interval;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes only the contours that had no elevation, counting each successful SetElevation
        /// into elevatedCount for ShowResult.
        /// </summary>
        private void ApplyElevations()
        {
            foreach (Contour contour in contours)
            {
                if (!contour.Elevated)
                {
                    if (contour.SetElevation())
                    {
                        elevatedCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Puts the count into the result message, then resets it to zero so the next run starts
        /// counting afresh.
        /// </summary>
        private void ShowResult()
        {
            string message = string.Format(AssemblyContext.GetResourceString(global::d.l("", 61190), true), elevatedCount);
            resultLabel.Text = message;
            resultLabel.Refresh();
            elevatedCount = 0;
        }

        /// <summary>
        /// The begin and end marks, labelled with the command's caption, bracket the edits so that
        /// they are recorded as one transaction.
        /// </summary>
        private bool CommitElevations()
        {
            ITransactionControl transactionManager = VceProject.TransactionManager;
            transactionManager.AddBeginMark((CommandGranularity)0, base.Command.Caption);
            using (TransactMethodCall methodCall = new TransactMethodCall((ITransactionCollector)transactionManager))
            {
                ApplyElevations();
                methodCall.Commit();
            }
            transactionManager.AddEndMark((CommandGranularity)0);
            return true;
        }

        /// <summary>
        /// Clears earlier errors and the result, computes the elevations and commits them. On
        /// success it moves the end point into the start point and clears the end point, so the
        /// next pick continues from where this crossing stopped.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            statusProvider.SetError(this, string.Empty);
            statusProvider.SetError(startPointEdit, string.Empty);
            statusProvider.SetError(endPointEdit, string.Empty);
            resultLabel.Text = "";
            resultLabel.Refresh();
            using (new PostWaitCursor())
            {
                if (!ComputeElevations())
                {
                    return;
                }
                // A progress message is shown and repainted at once, because the commit runs
                // before the next paint.
                string message = AssemblyContext.GetResourceString(global::d.l("", 59660), true);
                resultLabel.Text = message;
                resultLabel.Refresh();
                if (CommitElevations())
                {
                    ShowResult();
                    startPointEdit.SetCoordinate(endPointEdit.Coordinate, (IProject)VceProject, (ICoordinateSystemDefinition)null);
                    endPointEdit.Clear();
                    if (interpolateCheckBox.Checked)
                    {
                        startPointEdit.Focus();
                    }
                }
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            CloseCommand();
        }

        /// <summary>
        /// Cancels collapsing for any group that hides its expansion indicator. Both groups hide it
        /// by setting, so they stay open.
        /// </summary>
        private void ExplorerBar_GroupCollapsing(object sender, CancelableGroupEventArgs e)
        {
            if (!e.Group.SettingsResolved.ShowExpansionIndicator)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Once the start point is valid, the end point editor is anchored at it in the same click
        /// window, and its cursor style gains an extra flag. Without a valid start point the anchor
        /// is removed and the cursor style is reset.
        /// </summary>
        private void StartPointEdit_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (startPointEdit.ResultCoordinateSystem != null && !startPointEdit.Coordinate.IsUndefined)
            {
                endPointEdit.AnchorPoint = new MousePosition(startPointEdit.ClickWindow, startPointEdit.Coordinate, startPointEdit.ResultCoordinateSystem);
                endPointEdit.CursorStyle = (CursorStyle)endPointEdit.CursorStyle | ((CursorStyle)2);
                return;
            }
            endPointEdit.AnchorPoint = null;
            endPointEdit.CursorStyle = (CursorStyle)1;
        }

        private void IntervalEdit_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // A key or mouse entry of the interval moves focus on to the start elevation,
            // continuing the entry order.
            if (e.Cause == ComponentUpdateCause.KeyMouseButton)
            {
                ((Control)startElevationEdit).Focus();
            }
        }

        private void EndPointEdit_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Picking the end point by key or mouse applies the crossing at once, without pressing
            // Ok.
            if (e.Cause == ComponentUpdateCause.KeyMouseButton)
            {
                Ok_Click(this, EventArgs.Empty);
            }
        }

        private void DecrementIntervalButton_Click(object sender, EventArgs e)
        {
            Linear linear = (Linear)VceProject.Units.Linear;
            // An empty interval is treated as 0, and the step is converted from the display unit
            // before it is subtracted.
            double num = (double.IsNaN(intervalEdit.Distance) ? 0.0 : intervalEdit.Distance);
            num -= linear.Convert(linear.DisplayType, global::a.d(5), (LinearType)2);
            // A step that would make the interval negative is ignored, so this button never takes
            // the interval below zero.
            if (num >= 0.0)
            {
                intervalEdit.SetDistance(num, (IProject)VceProject);
            }
        }

        private void IncrementIntervalButton_Click(object sender, EventArgs e)
        {
            Linear linear = (Linear)VceProject.Units.Linear;
            double num = (double.IsNaN(intervalEdit.Distance) ? 0.0 : intervalEdit.Distance);
            num += linear.Convert(linear.DisplayType, global::a.d(5), (LinearType)2);
            intervalEdit.SetDistance(num, (IProject)VceProject);
        }

        private void LowerElevationButton_Click(object sender, EventArgs e)
        {
            // The start elevation moves by one interval; nothing happens while the interval is
            // empty.
            if (!double.IsNaN(intervalEdit.Distance))
            {
                double elevation = startElevationEdit.Elevation - intervalEdit.Distance;
                startElevationEdit.SetElevation(elevation, (IProject)VceProject);
            }
        }

        private void RaiseElevationButton_Click(object sender, EventArgs e)
        {
            if (!double.IsNaN(intervalEdit.Distance))
            {
                double elevation = startElevationEdit.Elevation + intervalEdit.Distance;
                startElevationEdit.SetElevation(elevation, (IProject)VceProject);
            }
        }

        private void StartElevationEdit_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // A key or mouse entry of the start elevation moves focus to the start point, so the
            // crossing line comes next.
            if (e.Cause == ComponentUpdateCause.KeyMouseButton)
            {
                startPointEdit.Focus();
            }
        }
    }
}
