/*
 * Shows a panel where the user picks an existing point cloud region as the target and, on Add,
 * merges the selected regions plus any regions being previewed into it as one undo step. The
 * picker lists exposed regions minus the internal ones and is rebuilt when a point cloud region is
 * added to the model. A static field remembers the last target so the next panel preselects it.
 * Focus returns to the member selection control after picker changes and after each add.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Sdk;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UI;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public class AddToRegionCmdUI : ScanningCommandUI
    {
/// <summary>
/// Shared by all panels; 0 means no target yet, because Ok_Click stores only nonzero serials.
/// </summary>
private static uint last_added_region;

        private UltraExplorerBar theCommandUIBar;

        private UltraExplorerBarContainerControl containerControl;

        private MemberSelection memberSelectOptions;

        private ComboBoxEntityPicker theExisitingRegionPicker;

        private Label label;

        private Label fillByLabel;

        private TableLayoutPanel tableLayoutPanel1;

        private Button addButton;

        private IContainer components;

        public AddToRegionCmdUI(AddToRegionCmd aCmd) : base(aCmd)
        {
            InitializeComponent();
            InitializePicker();
            // InitializePicker runs first so the picker's serial list is filled before the
            // remembered region is looked up; if that region is gone, the picker keeps its default
            // selection.
            if (theExisitingRegionPicker.EntitySerialNumbers.ContainsValue(last_added_region))
            {
                theExisitingRegionPicker.SelectBySerialNumber(last_added_region);
            }
            memberSelectOptions.OptionsButtonVisibility = false;
        }

        public AddToRegionCmdUI()
        {
            InitializeComponent();
            InitializePicker();
            if (theExisitingRegionPicker.EntitySerialNumbers.ContainsValue(last_added_region))
            {
                theExisitingRegionPicker.SelectBySerialNumber(last_added_region);
            }
            memberSelectOptions.OptionsButtonVisibility = false;
        }

        private void InitializePicker()
        {
            // Reads the current selection before the picker's types and exclusions are reset, so a
            // rebuild triggered by EntityAdded can restore it; 0 stands for nothing selected.
            uint selectedRegionSerial = (theExisitingRegionPicker.SelectedEntity() != null) ? ((IUnique)theExisitingRegionPicker.SelectedEntity()).SerialNumber : 0;
            Project theProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            theExisitingRegionPicker.SetEntityType(new Type[2]
            {
            typeof(ExposedPointCloudRegion),
            typeof(DefaultExposedPointCloudRegion)
            }, uniquelyOwned: false);
            // Collects the serials of internal regions so that only exposed regions stay pickable;
            // a null container leaves the exclusion list empty.
            List<uint> list = new List<uint>();
            IInternalPointCloudRegionContainer instance = InternalPointCloudRegionContainer.GetInstance(theProject);
            if (instance != null)
            {
                foreach (IInternalPointCloudRegion item in instance)
                {
                    if (item != null)
                    {
                        list.Add(item.SerialNumber);
                    }
                }
            }
            theExisitingRegionPicker.SetExcludedEntities(list);
            // Reselects only if the earlier region is still listed after the exclusions are
            // applied.
            if (selectedRegionSerial > 0 && theExisitingRegionPicker.EntitySerialNumbers.ContainsValue(selectedRegionSerial))
            {
                theExisitingRegionPicker.SelectBySerialNumber(selectedRegionSerial);
            }
        }

        /// <summary>
        /// Builds one headerless explorer-bar group whose table places the picker in row 1, the
        /// labels, member selection in row 5 and the Add button in row 6; layout stays suspended
        /// until every control is set up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddToRegionCmdUI));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            UltraExplorerBarGroup ultraExplorerBarGroup = new UltraExplorerBarGroup();
            containerControl = new UltraExplorerBarContainerControl();
            theCommandUIBar = new UltraExplorerBar();
            label = new System.Windows.Forms.Label();
            this.addButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.fillByLabel = new System.Windows.Forms.Label();
            this.memberSelectOptions = new Brimeto.Vce.UI.Controls.MemberSelection();
            this.theExisitingRegionPicker = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
            ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(theCommandUIBar)).BeginInit();
            theCommandUIBar.SuspendLayout();
            containerControl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            appearance.Cursor = Cursors.Arrow;
            theCommandUIBar.AcceptsFocus = DefaultableBoolean.False;
            theCommandUIBar.AnimationEnabled = false;
            ultraExplorerBarGroup.Container = containerControl;
            ultraExplorerBarGroup.Settings.ContainerHeight = 127;
            resources.ApplyResources(ultraExplorerBarGroup, "ultraExplorerBarGroup1");
            ultraExplorerBarGroup.ForceApplyResources = "";
            theCommandUIBar.Appearance = appearance;
            theCommandUIBar.BorderStyle = UIElementBorderStyle.None;
            theCommandUIBar.Controls.Add(containerControl);
            theCommandUIBar.Groups.AddRange(new UltraExplorerBarGroup[1] { ultraExplorerBarGroup });
            theCommandUIBar.GroupSettings.HeaderVisible = DefaultableBoolean.False;
            theCommandUIBar.GroupSettings.ItemAreaInnerMargins.Bottom = 5;
            theCommandUIBar.GroupSettings.ItemAreaInnerMargins.Left = 5;
            theCommandUIBar.GroupSettings.ItemAreaInnerMargins.Right = 5;
            theCommandUIBar.GroupSettings.ItemAreaInnerMargins.Top = 5;
            theCommandUIBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            theCommandUIBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
            theCommandUIBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
            theCommandUIBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
            theCommandUIBar.GroupSettings.Style = GroupStyle.Office2003;
            theCommandUIBar.GroupSpacing = 6;
            resources.ApplyResources(theCommandUIBar, "theCommandUIBar");
            theCommandUIBar.Margins.Bottom = 6;
            theCommandUIBar.Margins.Left = 6;
            theCommandUIBar.Margins.Right = 6;
            theCommandUIBar.Margins.Top = 6;
            theCommandUIBar.Name = "theCommandUIBar";
            theCommandUIBar.ShowDefaultContextMenu = false;
            theCommandUIBar.UseOsThemes = DefaultableBoolean.True;
            resources.ApplyResources(label, "label1");
            label.Name = "label1";
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Name = "addButton";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(Ok_Click);
            resources.ApplyResources(this.fillByLabel, "fillByLabel");
            this.fillByLabel.Name = "fillByLabel";
            resources.ApplyResources(this.memberSelectOptions, "memberSelectOptions");
            this.memberSelectOptions.BackColor = System.Drawing.Color.Transparent;
            this.memberSelectOptions.Name = "memberSelectOptions";
            this.theExisitingRegionPicker.BackColor = System.Drawing.Color.Transparent;
            this.theExisitingRegionPicker.CustomNewEntityText = null;
            this.theExisitingRegionPicker.CustomNoEntityText = "";
            resources.ApplyResources(this.theExisitingRegionPicker, "theExisitingRegionPicker");
            this.theExisitingRegionPicker.Name = "theExisitingRegionPicker";
            this.theExisitingRegionPicker.UseSelectionEngine = true;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.theExisitingRegionPicker, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.fillByLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.memberSelectOptions, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.addButton, 0, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            resources.ApplyResources(ButtonPanel, "ButtonPanel");
            resources.ApplyResources(Ok, "Ok");
            resources.ApplyResources(Cancel, "Cancel");
            Cancel.Click += new System.EventHandler(Cancel_Click);
            containerControl.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(containerControl, "containerControl");
            containerControl.Name = "containerControl";
            base.Controls.Add(theCommandUIBar);
            resources.ApplyResources(this, "$this");
            base.Name = "AddToRegionCmdUI";
            base.Controls.SetChildIndex(theCommandUIBar, 0);
            base.Controls.SetChildIndex(ButtonPanel, 0);
            ButtonPanel.ResumeLayout(performLayout: false);
            ((System.ComponentModel.ISupportInitialize)(theCommandUIBar)).EndInit();
            theCommandUIBar.ResumeLayout(performLayout: false);
            containerControl.ResumeLayout(performLayout: false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            base.ResumeLayout(performLayout: false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // These handlers are attached on load and detached in Dispose, so a disposed panel no
            // longer rebuilds its picker on model changes.
            theExisitingRegionPicker.ValueChanged += OnEntityPickerValueChanged;
            theExisitingRegionPicker.Leave += OnEntityPicker_ExitControl;
            OnFocusPicker();
            ModelEvents.EntityAdded += new EventHandler<EntityEventArgs>(OnModelEvents_EntityAdded);
        }

        private void OnEntityPickerValueChanged(object sender, ValueChangedEventArgs args)
        {
            OnFocusPicker();
        }

        private void OnEntityPicker_ExitControl(object sender, EventArgs args)
        {
            OnFocusPicker();
        }

        /// <summary>
        /// Keeps focus on member selection so the user can go on choosing source regions after
        /// picking a target.
        /// </summary>
        private void OnFocusPicker()
        {
            if (!memberSelectOptions.Focused)
            {
                memberSelectOptions.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                theExisitingRegionPicker.ValueChanged -= new ValueChangedEventHandler(OnEntityPickerValueChanged);
                ModelEvents.EntityAdded -= new EventHandler<EntityEventArgs>(OnModelEvents_EntityAdded);
                this.theExisitingRegionPicker.Leave -= new System.EventHandler(this.OnEntityPicker_ExitControl);
            }
            base.Dispose(disposing);
        }

        private void OnModelEvents_EntityAdded(object sender, EntityEventArgs e)
        {
            // Resolves the new serial in the event's project; only point cloud regions trigger a
            // rebuild, and the rebuild keeps the current picker selection.
            var entity = (e.Project as Project).Concordance.Lookup(e.EntitySerialNumber);
            if (entity is PointCloudRegion)
            {
                InitializePicker();
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            CloseCommand();
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Add does nothing without a target region or while scanning workflows are disabled
            // for the project.
            if (theExisitingRegionPicker.SelectedEntity() == null)
            {
                return;
            }
            var theProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            if (!ScanningWorkflows.Enabled(theProject))
            {
                return;
            }
            // Remembered so the next panel opens with this target preselected.
            uint selectedRegionSerial = ((IUnique)theExisitingRegionPicker.SelectedEntity()).SerialNumber;
            if (selectedRegionSerial > 0)
            {
                last_added_region = selectedRegionSerial;
            }
            IExposedPointCloudRegion hostRegion = theExisitingRegionPicker.SelectedEntity() as IExposedPointCloudRegion;
            var managerPcr = theProject.ResolveService<ISegmentationManager>();
            // Sources are the selected exposed regions that hold points; for example, if A has 120
            // points and B has 0, only A is kept.
            List<IExposedPointCloudRegion> list = (from pcr in GlobalSelection.SelectedMembers(theProject).OfType<IExposedPointCloudRegion>()
                                                   where ((IPrimaryIntegratorHost<IPointCloudRegionIntegration>)pcr).Integration.PointCount > 0
                                                   select pcr).ToList();
            // Appends previewed regions that are not already listed, again skipping empty ones, so
            // a region that is both selected and previewed is passed once.
            foreach (UInt32 serialNumber in managerPcr.GetPreviewedRegions())
            {
                IExposedPointCloudRegion item = theProject.Concordance.Lookup(serialNumber) as IExposedPointCloudRegion;
                if (item != null && !list.Contains(item) && ((IPrimaryIntegratorHost<IPointCloudRegionIntegration>)item).Integration.PointCount > 0)
                {
                    list.Add(item);
                }
            }
            if (list.Count == 0)
            {
                return;
            }
            // The merge runs only when the world view container exists; graphics caching is paused
            // for the merge and resumed in finally even if combining throws.
            WorldView worldView = (WorldView)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.WorldView);
            if (worldView != null)
            {
                worldView.PauseGraphicsCache(true);
                using (PostWaitCursor wait_cursor = new PostWaitCursor())
                {
                    try
                    {
                        // The begin and end marks bracket the change as one per-project undo step
                        // labelled with the caption; the recorded calls are committed only when
                        // TryCombine reports success.
                        theProject.TransactionManager.AddBeginMark(CommandGranularity.PerProject, base.Command.Caption);
                        using (TransactMethodCall transactMethodCall = new TransactMethodCall(theProject.TransactionCollector))
                        {
                            if (ExposedPointCloudRegionContainer.GetInstance(theProject).PrimeIntegration.TryCombine(list, hostRegion, (Action<int>)null))
                            {
                                transactMethodCall.Commit();
                            }
                        }
                        theProject.TransactionManager.AddEndMark(CommandGranularity.PerProject);
                    }
                    finally
                    {
                        // The selection is cleared whether or not the combine succeeded.
                        GlobalSelection.Clear();
                        worldView.PauseGraphicsCache(false);
                    }
                }
            }
            // Returns focus to member selection so the next set of sources can be picked straight
            // away.
            memberSelectOptions.Focus();
        }
    }
}
