/*
 * A command panel that collects a member selection, a Layer choice, a clone/fill mode and two
 * non-negative depths, then builds track cross sections inside one undoable transaction. Settings
 * are read from the options store in OnLoad and written back in Dispose. OK first runs
 * GetAndValidateInputs, which builds a throwaway TrackList only to confirm that at least one track
 * results. CreateTrackXSections then re-reads the selection, groups members by the key
 * GetMemberManagement returns, builds tracks per group and calls CreateXSection on each while
 * advancing a progress bar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Takeoff.Reports;
using Brimeto.Sdk.UI;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI
{
    public class TrackXSectionUI : CommandUI
    {
        /// <summary>
        /// Shows per-control validation errors; it is also the status provider of goPt.
        /// </summary>
        private Brimeto.Vce.UI.Controls.StatusProvider sProvider;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private System.Windows.Forms.Label label2;
        private Brimeto.Vce.UI.Controls.MemberSelection featureSelectionControl1;
        private System.Windows.Forms.GroupBox grpBoxMode;
        private System.Windows.Forms.RadioButton rbtnFilled;
        private System.Windows.Forms.RadioButton rbtnDefault;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Layer picker whose serial number is saved between sessions and passed to every
        /// CreateXSection call.
        /// </summary>
        private Brimeto.Vce.UI.Controls.Layer goPt;
        private System.Windows.Forms.Label lblMessage;
        private Brimeto.Vce.UI.Controls.IndependentZHelpProvider helpProvider1;
        private Brimeto.Vce.UI.BaseCommands.LayerVisibilityProvider layerVisibilityProvider1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Brimeto.Vce.UI.Controls.DistanceEdit damDepthEdit;
        private Brimeto.Vce.UI.Controls.DistanceEdit wallDepthEdit;
        /// <summary>
        /// Built in the constructor rather than InitializeComponent; ToolClick matches clicks
        /// against its key.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.ButtonTool cmdHelp;

        /// <summary>
        /// InitializeComponent must run first, because featureSelectionControl1 does not exist
        /// until it has run.
        /// </summary>
        public TrackXSectionUI(Brimeto.Vce.UI.Interfaces.ICommand cmd) : base(cmd)
        {
            this.InitializeComponent();

            SelectionContextMenuHandler contextMenuHandler = new SelectionContextMenuHandler();
            // A comma-separated list of command keys given to the selection button's context menu
            // as exclusions, including this panel's own key.
            contextMenuHandler.ExcludedCommands = "Takeoff.TrackXDirect,Takeoff.UI.TrackXSectionUI";
            this.featureSelectionControl1.ButtonContextMenu = (IProvideSelectionMenuItems)contextMenuHandler;

            IUiCommandProcessor commandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
            // The tool key is the command key plus "Help"; ToolClick uses it to tell this tool
            // apart from others.
            this.cmdHelp = new Infragistics.Win.UltraWinToolbars.ButtonTool(((IBaseCommand)this.Command).Key + "Help");
            Brimeto.Vce.UI.Interfaces.ICommand helpCommand = (Brimeto.Vce.UI.Interfaces.ICommand)commandProcessor.CommandList["Help"];
            this.cmdHelp.SharedProps.Caption = helpCommand.CleanCaption();
            this.cmdHelp.SharedProps.AppearancesSmall.Appearance.Image = helpCommand.ImageSmall.ToBitmap(false);
            // Publishes the help button as this command's only internal tool.
            this.Command.InternalTools = new Infragistics.Win.UltraWinToolbars.ToolBase[] { this.cmdHelp };
        }
        /// <summary>
        /// Loads saved settings after the base load, then clears any message left from an earlier
        /// run.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            this.LoadSettings();
            this.lblMessage.Text = "";
            this.lblMessage.Refresh();

            // The office help file is only consulted at run time, not in the designer.
            if (!this.DesignMode)
                this.helpProvider1.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;

            this.helpProvider1.SetHelpNavigator((System.Windows.Forms.Control)this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpKeyword((System.Windows.Forms.Control)this, "Takeoff_Commands.htm#TrackXSection");
        }
        /// <summary>
        /// Settings are saved only on an explicit dispose, after the component container is
        /// released; the controls SaveSettings reads are not in that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
                this.SaveSettings();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Null when no project is open; the callers here cast and pass it on without checking.
        /// </summary>
        private Brimeto.Vce.Core.Components.Project Project
        {
            get
            {
                return 
                    !(BrimetoOffice.TheOffice.CurrentProject == null)?
                    BrimetoOffice.TheOffice.CurrentProject.VceCoreProject : null;
            }
        }

        /// <summary>
        /// Ignores every tool except cmdHelp, which runs the shared "Help" command with no
        /// arguments.
        /// </summary>
        internal void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            Infragistics.Win.UltraWinToolbars.ToolBase tool = ((Infragistics.Win.UltraWinToolbars.ToolEventArgs)e).Tool;
            if (((Infragistics.Shared.KeyedSubObjectBase)tool).Key != ((Infragistics.Shared.KeyedSubObjectBase)this.cmdHelp).Key)
                return;
            ((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("Help", new object[0]);
        }
        /// <summary>
        /// Designer-style layout: resources drive sizes and text, OK and Cancel are wired, and the
        /// single explorer bar group is a 120-high control container with its header hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new
                System.ComponentModel.ComponentResourceManager(typeof(TrackXSectionUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new
                Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.damDepthEdit = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.wallDepthEdit = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.grpBoxMode = new System.Windows.Forms.GroupBox();
            this.rbtnFilled = new System.Windows.Forms.RadioButton();
            this.rbtnDefault = new System.Windows.Forms.RadioButton();
            this.goPt = new Brimeto.Vce.UI.Controls.Layer();
            this.sProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.featureSelectionControl1 = new Brimeto.Vce.UI.Controls.MemberSelection();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.helpProvider1 = new Brimeto.Vce.UI.Controls.IndependentZHelpProvider();
            this.layerVisibilityProvider1 = new Brimeto.Vce.UI.BaseCommands.LayerVisibilityProvider(this.components);
            ((System.Windows.Forms.Control)this.ButtonPanel).SuspendLayout();
            ((System.Windows.Forms.Control)this.ultraExplorerBarContainerControl1).SuspendLayout();
            this.grpBoxMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ultraExplorerBar1).BeginInit();
            ((System.Windows.Forms.Control)this.ultraExplorerBar1).SuspendLayout();
            ((System.Windows.Forms.Control)this).SuspendLayout();
            componentResourceManager.ApplyResources((object)this.ButtonPanel, "ButtonPanel");
            componentResourceManager.ApplyResources((object)this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.cancelButton_Click);
            componentResourceManager.ApplyResources((object)this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.okButton_Click);
            ((System.Windows.Forms.Control)this.ultraExplorerBarContainerControl1).Controls.Add((System.Windows.Forms.Control)this.damDepthEdit);
            ((System.Windows.Forms.Control)this.ultraExplorerBarContainerControl1).Controls.Add((System.Windows.Forms.Control)this.wallDepthEdit);
            ((System.Windows.Forms.Control)this.ultraExplorerBarContainerControl1).Controls.Add((System.Windows.Forms.Control)this.label3);
            ((System.Windows.Forms.Control)this.ultraExplorerBarContainerControl1).Controls.Add((System.Windows.Forms.Control)this.label4);
            ((System.Windows.Forms.Control)this.ultraExplorerBarContainerControl1).Controls.Add((System.Windows.Forms.Control)this.grpBoxMode);
            ((System.Windows.Forms.Control)this.ultraExplorerBarContainerControl1).Controls.Add((System.Windows.Forms.Control)this.goPt);
            ((System.Windows.Forms.Control)this.ultraExplorerBarContainerControl1).Controls.Add((System.Windows.Forms.Control)this.label1);
            ((System.Windows.Forms.Control)this.ultraExplorerBarContainerControl1).Controls.Add((System.Windows.Forms.Control)this.lblMessage);
            ((System.Windows.Forms.Control)this.ultraExplorerBarContainerControl1).Controls.Add((System.Windows.Forms.Control)this.featureSelectionControl1);
            ((System.Windows.Forms.Control)this.ultraExplorerBarContainerControl1).Controls.Add((System.Windows.Forms.Control)this.label2);
            componentResourceManager.ApplyResources((object)this.ultraExplorerBarContainerControl1, "ultraExplorerBarContainerControl1");
            ((System.Windows.Forms.Control)this.ultraExplorerBarContainerControl1).Name = "ultraExplorerBarContainerControl1";
            componentResourceManager.ApplyResources((object)this.damDepthEdit, "damDepthEdit");
            this.damDepthEdit.AutoTabInGrid = false;
            ((System.Windows.Forms.Control)this.damDepthEdit).BackColor = System.Drawing.Color.Transparent;
            this.damDepthEdit.ClientAreaText = "";
            this.damDepthEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.None;
            this.damDepthEdit.DistanceMin = 0.0;
            ((System.Windows.Forms.Control)this.damDepthEdit).Name = "damDepthEdit";
            this.damDepthEdit.ShowCircleCursor = false;
            this.damDepthEdit.TabsNeeded = 0;
            this.damDepthEdit.UseVisualSnaps = true;
            componentResourceManager.ApplyResources((object)this.wallDepthEdit, "wallDepthEdit");
            this.wallDepthEdit.AutoTabInGrid = false;
            ((System.Windows.Forms.Control)this.wallDepthEdit).BackColor = System.Drawing.Color.Transparent;
            this.wallDepthEdit.ClientAreaText = "";
            this.wallDepthEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.None;
            this.wallDepthEdit.DistanceMin = 0.0;
            ((System.Windows.Forms.Control)this.wallDepthEdit).Name = "wallDepthEdit";
            this.wallDepthEdit.ShowCircleCursor = false;
            this.wallDepthEdit.TabsNeeded = 0;
            this.wallDepthEdit.UseVisualSnaps = true;
            componentResourceManager.ApplyResources((object)this.label3, "label3");
            ((System.Windows.Forms.Control)this.label3).BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            this.helpProvider1.SetShowHelp((System.Windows.Forms.Control)this.label3, (bool)componentResourceManager.GetObject("label3.ShowHelp"));
            componentResourceManager.ApplyResources((object)this.label4, "label4");
            ((System.Windows.Forms.Control)this.label4).BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            this.helpProvider1.SetShowHelp((System.Windows.Forms.Control)this.label4, (bool)componentResourceManager.GetObject("label4.ShowHelp"));
            componentResourceManager.ApplyResources((object)this.grpBoxMode, "grpBoxMode");
            this.grpBoxMode.BackColor = System.Drawing.Color.Transparent;
            this.grpBoxMode.Controls.Add((System.Windows.Forms.Control)this.rbtnFilled);
            this.grpBoxMode.Controls.Add((System.Windows.Forms.Control)this.rbtnDefault);
            this.grpBoxMode.Name = "grpBoxMode";
            this.grpBoxMode.TabStop = false;
            componentResourceManager.ApplyResources((object)this.rbtnFilled, "rbtnFilled");
            this.rbtnFilled.Name = "rbtnFilled";
            this.helpProvider1.SetShowHelp((System.Windows.Forms.Control)this.rbtnFilled, (bool)componentResourceManager.GetObject("rbtnFilled.ShowHelp"));
            this.rbtnFilled.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources((object)this.rbtnDefault, "rbtnDefault");
            this.rbtnDefault.Name = "rbtnDefault";
            this.rbtnDefault.TabStop = true;
            this.rbtnDefault.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources((object)this.goPt, "goPt");
            ((System.Windows.Forms.Control)this.goPt).BackColor = System.Drawing.Color.Transparent;
            this.layerVisibilityProvider1.SetLayerVisibilityProvider(this.goPt, this.layerVisibilityProvider1);
            ((System.Windows.Forms.Control)this.goPt).Name = "goPt";
            this.helpProvider1.SetShowHelp((System.Windows.Forms.Control)this.goPt, (bool)componentResourceManager.GetObject("goPt.ShowHelp"));
            this.goPt.StatusProvider = this.sProvider;
            this.goPt.UseUndoMarkers = true;
            componentResourceManager.ApplyResources((object)this.label1, "label1");
            ((System.Windows.Forms.Control)this.label1).BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)this.label1).Name = "label1";
            this.helpProvider1.SetShowHelp((System.Windows.Forms.Control)this.label1, (bool)componentResourceManager.GetObject("label1.ShowHelp"));
            componentResourceManager.ApplyResources((object)this.lblMessage, "lblMessage");
            ((System.Windows.Forms.Control)this.lblMessage).BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)this.lblMessage).ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMessage.Name = "lblMessage";
            componentResourceManager.ApplyResources((object)this.featureSelectionControl1, "featureSelectionControl1");
            ((System.Windows.Forms.Control)this.featureSelectionControl1).BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)this.featureSelectionControl1).Name = "featureSelectionControl1";
            componentResourceManager.ApplyResources((object)this.label2, "label2");
            ((System.Windows.Forms.Control)this.label2).BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            this.ultraExplorerBar1.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar1.AnimationEnabled = false;
            ((Infragistics.Win.AppearanceBase)appearance1).Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraExplorerBar1.Appearance = (Infragistics.Win.AppearanceBase)appearance1;
            this.ultraExplorerBar1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ((System.Windows.Forms.Control)this.ultraExplorerBar1).Controls.Add((System.Windows.Forms.Control)this.ultraExplorerBarContainerControl1);
            componentResourceManager.ApplyResources((object)this.ultraExplorerBar1, "ultraExplorerBar1");
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 120;
            ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            componentResourceManager.ApplyResources((object)ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ((Infragistics.Shared.SubObjectBase)ultraExplorerBarGroup1).ForceApplyResources = "";
            this.ultraExplorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[1]
            {
                ultraExplorerBarGroup1
            });
            this.ultraExplorerBar1.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar1.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar1.Margins.Bottom = 6;
            this.ultraExplorerBar1.Margins.Left = 6;
            this.ultraExplorerBar1.Margins.Right = 6;
            this.ultraExplorerBar1.Margins.Top = 6;
            ((System.Windows.Forms.Control)this.ultraExplorerBar1).Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.ShowDefaultContextMenu = false;
            this.ultraExplorerBar1.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar1.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.ultraExplorerBar1_GroupCollapsing);
            componentResourceManager.ApplyResources((object)this.helpProvider1, "helpProvider1");
            this.helpProvider1.Tag = (object)"";
            this.AcceptButton = (System.Windows.Forms.IButtonControl)this.Ok;
            componentResourceManager.ApplyResources((object)this, "$this");
            this.CancelButton = (System.Windows.Forms.IButtonControl)this.Cancel;
            ((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)this.ultraExplorerBar1);
            this.Name = "TrackXSectionUI";
            ((System.Windows.Forms.Control)this).Controls.SetChildIndex((System.Windows.Forms.Control)this.ButtonPanel, 0);
            ((System.Windows.Forms.Control)this).Controls.SetChildIndex((System.Windows.Forms.Control)this.ultraExplorerBar1, 0);
            ((System.Windows.Forms.Control)this.ButtonPanel).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.ultraExplorerBar1).EndInit();
            ((System.Windows.Forms.Control)this.ultraExplorerBar1).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.ultraExplorerBarContainerControl1).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.ultraExplorerBarContainerControl1).PerformLayout();
            this.grpBoxMode.ResumeLayout(false);
            ((System.Windows.Forms.Control)this).ResumeLayout(false);
        }
        /// <summary>
        /// Missing options fall back to defaults: the default mode radio checked, no layer chosen,
        /// and both depths 2.0.
        /// </summary>
        private void LoadSettings()
        {
            bool cloneFlag = Brimeto.DiskIO.OptionsManager.GetBool("TrackX::CloneMembersUsingMember", true);

            this.rbtnDefault.Checked = cloneFlag;
            this.rbtnFilled.Checked = !cloneFlag;

            IProject project = (IProject)this.Project;

            // A serial number of 0 means no layer was saved, so selection is skipped.
            uint serialNumber = Brimeto.DiskIO.OptionsManager.GetUint("TrackX::FeatureLayer-SERIALNUMBER", 0);
            if (0 < serialNumber)
                this.goPt.SelectBySerialNumber(serialNumber, project);

            this.wallDepthEdit.SetDistance(Brimeto.DiskIO.OptionsManager.GetDouble("TrackX::WallDepth", 2.0), project);
            this.damDepthEdit.SetDistance(Brimeto.DiskIO.OptionsManager.GetDouble("TrackX::DamDepth", 2.0), project);
        }
        /// <summary>
        /// Writes the same keys LoadSettings reads; only rbtnDefault is stored, and rbtnFilled is
        /// restored as its negation.
        /// </summary>
        private void SaveSettings()
        {
            Brimeto.DiskIO.OptionsManager.SetValue("TrackX::CloneMembersUsingMember", this.rbtnDefault.Checked);

            Brimeto.DiskIO.OptionsManager.SetValue("TrackX::FeatureLayer-SERIALNUMBER",
                this.goPt.SelectedSerialNumber());

            Brimeto.DiskIO.OptionsManager.SetValue("TrackX::WallDepth", this.wallDepthEdit.Distance);
            Brimeto.DiskIO.OptionsManager.SetValue("TrackX::DamDepth", this.damDepthEdit.Distance);
        }

        /// <summary>
        /// Clears all four error slots first so stale messages vanish. It then stops at the first
        /// failure, in this order: empty selection, bad wall depth, bad dam depth, no tracks, so
        /// only one error shows at a time.
        /// </summary>
        private bool GetAndValidateInputs()
        {
            this.sProvider.SetError((System.Windows.Forms.Control)this, string.Empty);
            this.sProvider.SetError((System.Windows.Forms.Control)this.featureSelectionControl1, string.Empty);
            this.sProvider.SetError((System.Windows.Forms.Control)this.wallDepthEdit, string.Empty);
            this.sProvider.SetError((System.Windows.Forms.Control)this.damDepthEdit, string.Empty);

            ICollectionOfEntities entities = this.featureSelectionControl1.SelectedMembers((IProject)this.Project);
            if (((ICollection)entities).Count <= 0)
            {
                this.sProvider.SetError((System.Windows.Forms.Control)this.featureSelectionControl1,
                    AssemblyContext.GetResourceString("ResourceIDs.kInvalidFeatureSelMessage", true));
                this.lblMessage.Text = "";
                this.lblMessage.Refresh();
                return false;
            }

            double distance = this.wallDepthEdit.Distance;
            // NaN and negatives are rejected; zero is accepted.
            if (double.IsNaN(distance) || distance < 0.0)
            {
                this.sProvider.SetError((System.Windows.Forms.Control)this.wallDepthEdit,
                    AssemblyContext.GetResourceString("ResourceIDs.kMustBePositive", true));
                return false;
            }

            distance = this.damDepthEdit.Distance;
            if (double.IsNaN(distance) || distance < 0.0)
            {
                this.sProvider.SetError((System.Windows.Forms.Control)this.damDepthEdit,
                    AssemblyContext.GetResourceString("ResourceIDs.kMustBePositive", true));
                return false;
            }

            // This list is discarded after the count check; CreateTrackXSections builds its own
            // per group.
            TrackList lines = new TrackList(this.wallDepthEdit.Distance);
            foreach (ISnapIn item in (IEnumerable)entities)
            {
                lines.Add(item);
            }

            if (lines.Count > 0)
                return true;

            this.sProvider.SetError((System.Windows.Forms.Control)this.featureSelectionControl1,
                AssemblyContext.GetResourceString("ResourceIDs.kInsufficientFeaturesMessage", true));
            this.lblMessage.Text = "";
            this.lblMessage.Refresh();
            return false;
        }

        /// <summary>
        /// The count of created sections covers every group and is shown when done, even if it is
        /// zero.
        /// </summary>
        private void CreateTrackXSections()
        {
            int sectionsCreated = 0;
            IMemberManagement originalSite = null;
            IEnumerable<IGrouping<uint, ISnapIn>> groups = ((IEnumerable)this.featureSelectionControl1.SelectedMembers((IProject)this.Project))
                .Cast<ISnapIn>()
                .GroupBy(snapIn => snapIn.GetMemberManagement(out originalSite));

            foreach (IGrouping<uint, ISnapIn> group in groups)
            {
                TrackList lines = new TrackList(this.wallDepthEdit.Distance);
                foreach (ISnapIn item in group)
                {
                    lines.Add(item);
                }

                if (lines.Count <= 0)
                    continue;

                // Resolves the group key through the project concordance; 'as' yields null if the
                // result is not an IMemberManagement.
                originalSite = (object)this.Project.Concordance.Lookup(group.Key) as IMemberManagement;
                string caption = this.Command.CleanCaption();
                List<TrackX> tracks = new List<TrackX>();
                // A group is skipped when Build fails or yields no tracks.
                if (!lines.Build(caption, tracks) || tracks.Count <= 0)
                    continue;

                // Spreads 13 progress units across the tracks of this group, restarting at 0 for
                // each group. For example, with 4 tracks the step is 3.25, so progress is set to
                // 3, 6, 9, then 13 after truncation.
                double progressLev = 0.0;
                double progressMod = 13.0;
                if (tracks.Count > 0)
                {
                    progressMod /= tracks.Count;
                }

                foreach (TrackX track in tracks)
                {
                    progressLev = progressLev + progressMod;
                    Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress((int)progressLev);

                    // Only tracks whose CreateXSection returns non-null are counted;
                    // rbtnDefault.Checked is passed as the mode flag.
                    if (track.CreateXSection(originalSite, this.rbtnDefault.Checked, this.goPt.SelectedSerialNumber(), this.damDepthEdit.Distance) != null)
                    {
                        sectionsCreated++;
                    }
                }
            }

            string message = string.Format(AssemblyContext.GetResourceString("ResourceIDs.kSectionsCreated", true), (object)sectionsCreated);
            this.lblMessage.Text = message;
            this.lblMessage.Refresh();
        }

        /// <summary>
        /// Wraps creation in begin/end command marks. Commit runs only if CreateTrackXSections
        /// returns normally; an exception skips Commit and the end mark while 'using' still
        /// disposes the call. The result is always true.
        /// </summary>
        private bool CreateTrackXSectionsWithUndo()
        {
            Brimeto.Vce.Core.ITransactionControl tc = this.Project.TransactionManager;
            tc.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.Command, base.Command.Caption);
            using (Brimeto.Vce.Core.TransactMethodCall call1 = new Brimeto.Vce.Core.TransactMethodCall((ITransactionCollector)tc))
            {
                this.CreateTrackXSections();
                call1.Commit();
            }
            tc.AddEndMark(Brimeto.Vce.Core.CommandGranularity.Command);
            return true;
        }

        /// <summary>
        /// Closes the command without saving any geometry; settings are still saved later by
        /// Dispose.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            CloseCommand();
        }
        /// <summary>
        /// The panel stays open after a successful run, so the result message stays visible and the
        /// command can be repeated.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            PostWaitCursor bCursor = new PostWaitCursor();
            try
            {
                bool valid = this.GetAndValidateInputs();

                if (!valid)
                    return;

                this.CreateTrackXSectionsWithUndo();
            }
            finally
            {
                // Disposing in finally restores the cursor on a validation failure or an exception
                // alike.
                if (bCursor != null)
                {
                    ((IDisposable)bCursor).Dispose();
                }
            }
        }
        /// <summary>
        /// The collapse is cancelled unless the expansion indicator is shown; InitializeComponent
        /// hides it, so the group stays expanded.
        /// </summary>
        private void ultraExplorerBar1_GroupCollapsing(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
        {
            if (e.Group.SettingsResolved.ShowExpansionIndicator)
                return;
            e.Cancel = true;
        }
    }
}
