/*
 * A command panel that samples the selected point cloud regions, either randomly to a point count
 * or spatially at a resolution, then creates CAD points from the one sampled cloud on the chosen
 * layer. OnLoad fills the sampling-type combo and restores the last-used type, count and
 * resolution from OptionsManager, and OkBtn_Click writes them back after sampling. OnEnter pushes
 * mouse and cursor handlers from a fresh SelectWithMousePolicy onto GestureDispatcher, and OnLeave
 * removes them and disposes that policy, so OnLeave relies on OnEnter having run. Inputs are
 * checked as each field loses focus and again in Validate before anything runs. The combo's
 * SelectedIndex is cast straight to SamplingType throughout, so item positions must match enum
 * values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;

using Brimeto.Sdk.UI;

using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.DiskIO;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Core;
using SelectionContextMenuHandler = Brimeto.Vce.UI.Controls.Wpf.SelectionContextMenuHandler;
using NumericType = Brimeto.Vce.Interfaces.Units.NumericType;

namespace Brimeto.Vce.UI.ScanningCommands
{
    [ToolboxItem(false)]
    public class CreateCadPointsFromScanUI : CommandUI
    {
        #region private structures

        /// <summary>
        /// Owns components such as the status provider ep; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer m_components;
        /// <summary>
        /// Set in OnEnter and disposed and cleared in OnLeave; its methods are the handlers pushed
        /// onto GestureDispatcher.
        /// </summary>
        private SelectWithMousePolicy m_selectWithMouse;
        /// <summary>
        /// Maps each sampling type to its display text; OnLoad adds the values to samplingTypeBox
        /// in enumeration order.
        /// </summary>
        private Dictionary<SamplingType, string> m_SamplingList = new Dictionary<SamplingType, string>();

        #endregion private structures

        #region protected methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="command">The command of this UI</param>
        public CreateCadPointsFromScanUI(Brimeto.Vce.UI.Interfaces.ICommand command)
            : base(command)
        {
            InitializeComponent();
        }

        /// <summary>
        /// OnLoad handler
        /// </summary>
        /// <param name="e"></param>
        ///
        protected override void OnLoad(EventArgs e)
        {
            SelectionContextMenuHandler menuManager;


            base.OnLoad(e);

            //exclude zoom related commands from the context menu
            menuManager = new SelectionContextMenuHandler();
            // The handler is attached to memberSelection's button below.
            menuManager.ExcludedCommands = CommandStringTable.ScanningPointCloudsSelectionSubCmd;
            // Selection works in the project's coordinate system definition; the cast throws if
            // the CoordinateSystem container is not a WorldView.
            memberSelection.LockedCoordinateSystem = ((WorldView)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer((Brimeto.Vce.Interfaces.Client.MandatoryContainers.CoordinateSystem))).CoordinateSystemDefinition;
            memberSelection.ButtonContextMenu = menuManager;

            //selection options
            memberSelection.OptionsButtonVisibility = true;

            //sampling type
            m_SamplingList[SamplingType.randomSampling] = StrongTypedStringTable.PointCloudSamplingCmdUI_RandomSampling;
            m_SamplingList[SamplingType.spatialSampling] = StrongTypedStringTable.PointCloudSamplingCmdUI_SpatialSampling;

            //populate list box with sampling type
            foreach (KeyValuePair<SamplingType, string> keyValuePair in m_SamplingList)
            {
                // Item positions become SamplingType values when SelectedIndex is cast elsewhere,
                // so this order must follow the enum.
                samplingTypeBox.Items.Add(keyValuePair.Value);
            }
            // Setting the index raises SelectedIndexChanged, which shows the point count or the
            // resolution box. The resolution default of 0.0 read below fails validation until the
            // user enters a positive value.
            samplingTypeBox.SelectedIndex = OptionsManager.GetInt("PointCloudSamplingType", (int)SamplingType.spatialSampling);

            //initialize the fields
            var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            //numbers of points
            pointNumberBox.InputType = NumericType.Number;
            //using default sample number
            pointNumberBox.Value = (double)OptionsManager.GetInt("PointCloudSampleNumberRandomSampling", InputSettings.SdeMaxPointsRandomSampling);

            //resolution
            resolutionBox.Text = project.Units.Linear.Format(OptionsManager.GetDouble("PointCloudResolutionSpatialSampling", 0.0));
        }

        /// <summary>
        /// OnEnter handler
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            // The `as` cast yields null if the service is not an IClientSupport.
            m_selectWithMouse = new SelectWithMousePolicy(((IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport);

            //this method pushes the specified event handlers onto the list of 
            //responders to the corresponding mouse events.
            GestureDispatcher.PushActiveShowCursorHandler(new ShowCursorHandler(m_selectWithMouse.ShowCursorHandler));
            GestureDispatcher.PushActiveMouseDownHandler(new ViewMouseEventHandler(m_selectWithMouse.MouseDownInView));
            GestureDispatcher.PushActiveMouseUpHandler(new ViewMouseEventHandler(m_selectWithMouse.MouseUpInView));
            // Redrawing the cursor makes the pushed cursor handler take effect at once.
            GestureDispatcher.RedisplayCursor();
        }

        /// <summary>
        /// OnLeave handler
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(System.EventArgs e)
        {
            // The finally block disposes the policy even if base.OnLeave or a removal throws.
            try
            {
                base.OnLeave(e);

                // Handlers are built from the same policy methods pushed in OnEnter, so these
                // calls must run before the policy is disposed.
                GestureDispatcher.RemoveActiveShowCursorHandler(new ShowCursorHandler(m_selectWithMouse.ShowCursorHandler));
                GestureDispatcher.RemoveActiveMouseDownHandler(new ViewMouseEventHandler(m_selectWithMouse.MouseDownInView));
                GestureDispatcher.RemoveActiveMouseUpHandler(new ViewMouseEventHandler(m_selectWithMouse.MouseUpInView));
                GestureDispatcher.RedisplayCursor();
            }
            finally
            {
                m_selectWithMouse.Dispose();
                // Cleared so the disposed policy is not reused; OnEnter makes a new one.
                m_selectWithMouse = null;
            }
        }
        #endregion protected methods

        #region private methods


        /// <summary>
        /// Validate user's input
        /// </summary>
        /// <returns></returns>
        private bool Validate()
        {
            // Despite the m_ prefix, this is a local.
            SamplingType m_SamplingType;

            var pointCloudSampling = new PointCloudSamplingCmd();
            //Cleare all error message
            ep.SetError(memberSelection, "");
            // Earlier errors are cleared so only the failure found now is shown.
            ep.SetError(resolutionBox, "");
            ep.SetError(pointNumberBox, "");
            Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            m_SamplingType = (SamplingType)samplingTypeBox.SelectedIndex;

            //verify whether left panel contains appropriate users' pick
            var selectedMembers = memberSelection.SelectedMembers(project);
            // At least one PointCloudRegion must be selected; other members may be selected with
            // it.
            bool hasScan = false;
            foreach (var member in selectedMembers)
            {
                if (member is PointCloudRegion)
                {
                    hasScan = true;
                    break;
                }
            }

            if (!hasScan)
            {
                // Checks run in order (selection, then count or resolution); the first failure
                // sets its error, focuses the control and returns false.
                ep.SetError(memberSelection, StrongTypedStringTable.ScanningCmd_Error_InvalidSelection);
                memberSelection.Focus();
                return false;
            }

            //number of points
            if ((m_SamplingType == SamplingType.randomSampling) && (GetPointNumber() < 1))
            {
                // Only random sampling checks the count. GetPointNumber truncates, so 0.7 becomes
                // 0 and fails, while an empty box reads as 1 and passes.
                ep.SetError(pointNumberBox, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidPointNumber);
                pointNumberBox.Focus();
                return false;
            }

            //resolution
            if (m_SamplingType != SamplingType.randomSampling)
            {
                //check resolution
                var resolution = resolutionBox.Distance;
                // Any mode other than random needs a positive resolution; NaN, zero and negatives
                // fail, e.g. the 0.0 default from OnLoad.
                if (double.IsNaN(resolution) || resolution <= 0.0)
                {
                    ep.SetError(resolutionBox, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidResolution);
                    resolutionBox.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// OK button click, execute command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkBtn_Click(System.Object sender, System.EventArgs e)
        {
            //check the validation first
            if (!Validate())
                return;

            var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            //get current project
            IPointCloudDatabase sdb;
            // If no point cloud database is available, the click does nothing more.
            if (!ScanningWorkflows.Try(project, out sdb))
                return;

            // Get the input group collection and type
            var inputPointCloudIDs = memberSelection.SelectedMembers(project);
            SamplingType samplingType = (SamplingType)samplingTypeBox.SelectedIndex;

            // Read in every mode but used only by random sampling.
            int intValue = GetPointNumber();
            double doubleValue;

            // Stays empty when Command is null, nothing is selected, the resolution is NaN or the
            // type is unknown, and then no CAD points are made.
            Guid outputCloudId = Guid.Empty;
            if(base.Command != null)
            {
                if(inputPointCloudIDs.Count > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    using (var progressBarManager = new CYRAREX_ProgressBarManager(StrongTypedStringTable.PointCloudSamplingCmdUI_Progress, string.Empty))
                    {
                        // OfType keeps only exposed regions; the Select runs lazily, when the
                        // sampling call enumerates it.
                        var selectedPointCloudIds = inputPointCloudIDs.OfType<IExposedPointCloudRegion>().Select(pcr => pcr.Integration.GetSelectedCloudId());
                        //sampling
                        switch (samplingType)
                        {
                            //random 
                            case SamplingType.randomSampling:

                                OptionsManager.SetValue("PointCloudSamplingType", (int)samplingType);

                                // The stored count is what OnLoad restores next time.
                                OptionsManager.SetValue("PointCloudSampleNumberRandomSampling", (int)pointNumberBox.Value);

                                // Returns the id of the new sampled cloud, which is passed to
                                // CreateCadPoints below.
                                outputCloudId = sdb.Integration.CreateRandomlySampledCloud(selectedPointCloudIds, intValue, CYRAREX_ProgressBarManager.GetProgressUpdater());
                                break;

                            //by resolution, want to call user define resolution
                            case SamplingType.spatialSampling:

                                // Validate has already rejected NaN and non-positive values; this
                                // guards the NaN case again.
                                if (double.IsNaN(resolutionBox.Distance) == false)
                                {
                                    doubleValue = resolutionBox.Distance;
                                    OptionsManager.SetValue("PointCloudResolutionSpatialSampling", doubleValue);
                                    // Cap on input points passed to spatial sampling, taken from
                                    // InputSettings.
                                    long maxInputPointNum = InputSettings.SdeMaxPointsSpatialSampling;
                                    //sampling type
                                    OptionsManager.SetValue("PointCloudSamplingType", (int)samplingType);

                                    outputCloudId = sdb.Integration.CreateSpatiallySampledCloud(selectedPointCloudIds, doubleValue, maxInputPointNum, CYRAREX_ProgressBarManager.GetProgressUpdater());
                                }
                                break;
                            // Unknown types leave outputCloudId empty, so CAD creation is skipped.
                            default:
                                break;
                        }
                    }
                }
            }
            
            //this command will add cad points for point cloud regions
            
            if(outputCloudId != Guid.Empty)
            {                
                using(PostWaitCursor pwc = new PostWaitCursor())
                {
                    WorldView worldView = (WorldView)project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.CoordinateSystem);
                    try
                    {
                        // Graphics caching is paused while points are added and resumed in the
                        // finally block.
                        worldView.PauseGraphicsCache(true);

                        // Two nested begin marks, None outside and Command inside, are closed in
                        // reverse order after creation, so the added CAD points are grouped under
                        // the command caption.
                        project.TransactionManager.AddBeginMark(CommandGranularity.CommandGranularity_None, Command.Caption);
                        project.TransactionManager.AddBeginMark(CommandGranularity.CommandGranularity_Command, Command.Caption);

                        using (var progressBarManager = new CYRAREX_ProgressBarManager(StrongTypedStringTable.CreateCadPointsFromScanUI_ProgressBar_message, string.Empty))
                        {
                            // Only the one sampled cloud is passed; the layer comes from aLayer's
                            // selected serial number.
                            sdb.Integration.CreateCadPoints(new List<Guid>() { outputCloudId }.AsEnumerable(), CYRAREX_ProgressBarManager.GetProgressUpdater(), aLayer.SelectedSerialNumber());
                        }

                        // command's end
                        project.TransactionManager.AddEndMark(CommandGranularity.CommandGranularity_Command);
                        project.TransactionManager.AddEndMark(CommandGranularity.CommandGranularity_None);
                    }
                    finally
                    {
                        // Runs even if creation throws, so the selection is cleared and the cache
                        // always resumes.
                        GlobalSelection.Clear();
                        worldView.PauseGraphicsCache(false);
                    }
                }                
            }
        }

        /// <summary>
        /// Cancel button clicked, quit command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelBtn_Click(System.Object sender, System.EventArgs e)
        {
            // Closes the command without sampling.
            CloseCommand();
        }

        /// <summary>
        /// ComboBox changed, need to show different parameter types
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SamplingTypeBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            //switch input group box's content according to selected combobox item
            if (samplingTypeBox.SelectedIndex != (int)SamplingType.randomSampling)
            {
                //show input type and resolution
                pointNumberBox.Visible = false;
                // Any index other than random, including -1 when nothing is selected, shows the
                // resolution box.
                resolutionBox.Visible = true;
                lbParameter.Text = StrongTypedStringTable.PointCloudSamplingCmdUI_SpatialSamplingParameter;
            }
            else if (samplingTypeBox.SelectedIndex == (int)SamplingType.randomSampling)
            {
                //show maximum number
                pointNumberBox.Visible = true;
                resolutionBox.Visible = false;
                // Only one parameter box is visible at a time, matching the checks in Validate.
                lbParameter.Text = StrongTypedStringTable.CreateCadPointsFromScanUI_RandonSamplingParameter;
            }
        }

        /// <summary>
        /// resolution text box's leave event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResolutionBox_Leave(object sender, EventArgs e)
        {
            // Cleared first, so a fixed value removes an earlier error; the check only applies
            // when the resolution box is in use.
            ep.SetError(resolutionBox, "");

            if ((samplingTypeBox.SelectedIndex != (int)SamplingType.randomSampling))
            {
                double resolution = resolutionBox.Distance;
                if (double.IsNaN(resolution) || resolution <= 0.0)
                {
                    ep.SetError(resolutionBox, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidResolution);
                }
            }
        }

        /// <summary>
        /// number of point's text box's leave event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PointNumberBox_Leave(object sender, EventArgs e)
        {
            ep.SetError(pointNumberBox, "");

            // In random mode only; e.g. 0.4 truncates to 0 and is flagged.
            if ((samplingTypeBox.SelectedIndex == (int)SamplingType.randomSampling)
                && GetPointNumber() < 1)
            {
                ep.SetError(pointNumberBox, StrongTypedStringTable.PointCloudSamplingCmdUI_Error_InvalidPointNumber);
            }
        }

        /// <summary>
        /// Return user's input value of number points
        /// </summary>
        /// <returns></returns>
        private int GetPointNumber()
        {
            // NaN, e.g. an empty box, maps to 1 so it passes the below-1 checks.
            if (double.IsNaN(pointNumberBox.Value) == true)
                return 1;

            // Truncates toward zero: 2.9 gives 2 and -0.5 gives 0.
            return (int)pointNumberBox.Value;
        }

        /// <summary>
        /// Propagate Member Selection's event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemberSelection_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            bool hasScan;

            ep.SetError(memberSelection, "");
            Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            var selectedMembers = memberSelection.SelectedMembers(project);
            hasScan = false;
            foreach (var member in selectedMembers)
            {
                if (member is PointCloudRegion)
                {
                    hasScan = true;
                    break;
                }
            }

            // Flagged only when more than one member is selected and none is a scan; a single
            // non-scan or an empty selection is left for Validate to reject on OK.
            if (hasScan == false && selectedMembers.Count > 1)
            {
                ep.SetError(memberSelection, StrongTypedStringTable.ScanningCmd_Error_InvalidSelection);
                memberSelection.Focus();
                return;
            }
        }

        /// <summary>
        /// Propagate spatial sampling option Resolution value change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResolutionBox_ValueChanged(object sender, ValueChangedEventArgs e)
        {
        }


        #region InitializeComponent

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called from Dispose, not from a finalizer.
            if (disposing)
            {
                if (m_components != null)
                {
                    // Also disposes ep, which was created inside this container.
                    m_components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies localized resources and wires the Ok, Cancel, combo,
        /// value-change and leave handlers; layout is suspended until every child is added and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateCadPointsFromScanUI));

            m_components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup inputGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();

            this.gbMain = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.aLayer = new Brimeto.Vce.UI.Controls.Layer();
            this.ep = new Brimeto.Vce.UI.Controls.StatusProvider(this.m_components);
            this.memberSelection = new Brimeto.Vce.UI.Controls.MemberSelection();
            this.lbScanningFiles = new System.Windows.Forms.Label();
            this.uexbMain = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.laDot = new System.Windows.Forms.Label();
            this.resolutionBox = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.pointNumberBox = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.samplingTypeBox = new System.Windows.Forms.ComboBox();
            this.lbParameter = new System.Windows.Forms.Label();
            this.laDeformation = new System.Windows.Forms.Label();
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uexbMain)).BeginInit();
            this.uexbMain.SuspendLayout();
            this.gbMain.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.tlpMain);
            this.gbMain.Controls.Add(this.samplingTypeBox);
            this.gbMain.Controls.Add(this.lbParameter);
            this.gbMain.Controls.Add(this.laDeformation);
            this.gbMain.Controls.Add(this.memberSelection);
            this.gbMain.Controls.Add(this.lbScanningFiles);
            resources.ApplyResources(this.gbMain, "gbMain");
            this.gbMain.Name = "gbMain";
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.Controls.Add(this.aLayer, 1, 5);
            this.tlpMain.Controls.Add(this.resolutionBox, 1, 0);
            this.tlpMain.Controls.Add(this.laDot, 1, 2);
            this.tlpMain.Controls.Add(this.pointNumberBox, 1, 1);
            this.tlpMain.Name = "tlpMain";
            resources.ApplyResources(this.tlpMain, "tlpMain");
            // 
            // aLayer
            // 
            resources.ApplyResources(this.aLayer, "aLayer");
            this.aLayer.BackColor = System.Drawing.Color.Transparent;
            this.aLayer.Name = "aLayer";
            this.aLayer.StatusProvider = this.ep;
            this.aLayer.UseUndoMarkers = false;
            // 
            // ep
            // 
            this.ep.ContainerControl = this;
            // 
            // samplingTypeBox
            // 
            resources.ApplyResources(this.samplingTypeBox, "fk");
            this.samplingTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.samplingTypeBox.FormattingEnabled = true;
            this.samplingTypeBox.Name = "fk";
            this.samplingTypeBox.SelectedIndexChanged += new System.EventHandler(this.SamplingTypeBox_SelectedIndexChanged);
            // 
            // resolutionBox
            // 
            resources.ApplyResources(this.resolutionBox, "fl");
            this.resolutionBox.AutoTabInGrid = true;
            this.resolutionBox.BackColor = System.Drawing.Color.Transparent;
            this.resolutionBox.ClientAreaText = "";
            this.resolutionBox.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Drawing;
            this.resolutionBox.Name = "fl";
            this.resolutionBox.ShowCircleCursor = true;
            this.resolutionBox.StatusProvider = this.ep;
            this.resolutionBox.TabsNeeded = 1;
            this.resolutionBox.UseVisualSnaps = false;
            this.resolutionBox.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ResolutionBox_ValueChanged);
            this.resolutionBox.Leave += new System.EventHandler(this.ResolutionBox_Leave);
            
            // 
            // pointNumberBox
            // 
            resources.ApplyResources(this.pointNumberBox, "fm");
            this.pointNumberBox.Name = "fm";
            this.pointNumberBox.StatusProvider = this.ep;
            this.pointNumberBox.Tag = "";
            this.pointNumberBox.Leave += new System.EventHandler(this.PointNumberBox_Leave);
            // 
            // memberSelection
            // 
            resources.ApplyResources(this.memberSelection, "fj");
            this.memberSelection.BackColor = System.Drawing.Color.Transparent;
            this.memberSelection.Name = "fj";
            this.memberSelection.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.MemberSelection_ValueChanged);
            // 
            // lbScanningFiles
            // 
            resources.ApplyResources(this.lbScanningFiles, "lbScanningFiles");
            this.lbScanningFiles.BackColor = System.Drawing.Color.Transparent;
            this.lbScanningFiles.Name = "lbScanningFiles";
            // 
            // laDot
            // 
            resources.ApplyResources(this.laDot, "laDot");
            this.laDot.BackColor = System.Drawing.Color.Transparent;
            this.laDot.Name = "laDot";
            // 
            // lbParameter
            // 
            resources.ApplyResources(this.lbParameter, "lbParameter");
            this.lbParameter.BackColor = System.Drawing.Color.Transparent;
            this.lbParameter.Name = "lbParameter";
            // 
            // laDeformation
            // 
            resources.ApplyResources(this.laDeformation, "laDeformation");
            this.laDeformation.BackColor = System.Drawing.Color.Transparent;
            this.laDeformation.Name = "laDeformation";
            // 
            // uexbMain
            // 
            this.uexbMain.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.uexbMain.AnimationEnabled = true;
            this.uexbMain.Controls.Add(this.gbMain);
            resources.ApplyResources(this.uexbMain, "uexbMain");
            inputGroup.Container = this.gbMain;
            inputGroup.ForceApplyResources = "";
            inputGroup.Settings.ContainerHeight = 32;
            inputGroup.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
            inputGroup.Settings.ItemAreaInnerMargins.Bottom = 0;
            inputGroup.Settings.ItemAreaInnerMargins.Left = 0;
            inputGroup.Settings.ItemAreaInnerMargins.Right = 0;
            inputGroup.Settings.ItemAreaInnerMargins.Top = 0;
            inputGroup.Settings.ItemAreaOuterMargins.Bottom = 0;
            inputGroup.Settings.ItemAreaOuterMargins.Left = 0;
            inputGroup.Settings.ItemAreaOuterMargins.Right = 0;
            inputGroup.Settings.ItemAreaOuterMargins.Top = 0;
            inputGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(inputGroup, "inputGroup");
            this.uexbMain.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {inputGroup });
            this.uexbMain.GroupSpacing = 6;
            this.uexbMain.Margins.Bottom = 6;
            this.uexbMain.Margins.Left = 6;
            this.uexbMain.Margins.Right = 6;
            this.uexbMain.Margins.Top = 6;
            this.uexbMain.Name = "uexbMain";
            this.uexbMain.SettingsKey = "CreateCadPointsFromScanUI.UexMain";
            this.uexbMain.ShowDefaultContextMenu = true;
            this.uexbMain.TabStop = true;
            this.uexbMain.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            
            // 
            // CommandUI
            // 
            
            this.AcceptButton = this.Ok;
            
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.uexbMain);
            this.Name = "CreateCadPointsFromScanUI";
            this.Controls.SetChildIndex(this.uexbMain, 0);
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uexbMain)).EndInit();
            this.uexbMain.ResumeLayout(false);
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            
            this.ResumeLayout(false);
        }

        #endregion

        Brimeto.Vce.UI.Controls.MemberSelection memberSelection;
        /// <summary>
        /// Shows validation errors beside memberSelection, resolutionBox and pointNumberBox.
        /// </summary>
        Brimeto.Vce.UI.Controls.StatusProvider ep;
        Label lbScanningFiles;
        /// <summary>
        /// Supplies the layer serial number for the created CAD points.
        /// </summary>
        Brimeto.Vce.UI.Controls.Layer aLayer;
        /// <summary>
        /// Its SelectedIndex is read as a SamplingType value.
        /// </summary>
        ComboBox samplingTypeBox;
        Label laDeformation;
        /// <summary>
        /// Visible only when a non-random sampling type is selected.
        /// </summary>
        Brimeto.Vce.UI.Controls.DistanceEdit resolutionBox;
        Label laDot;
        Label lbParameter;
        /// <summary>
        /// Visible only in random mode; its value is the sample count.
        /// </summary>
        Brimeto.Vce.UI.Controls.NumericEdit pointNumberBox;
        UltraExplorerBarContainerControl gbMain;
        UltraExplorerBar uexbMain;
        TableLayoutPanel tlpMain;
        #endregion private methods
    }
}
