/*
 * Lets the user pick a bore hole entity, edit its name and layer, adjust its log in a settings
 * dialog, and write all of it back to the project as one transaction. The constructor adds a
 * toolbar tool that opens the settings command and limits the picker to BoreHole entities. OnLoad
 * and every picker change call LoadSelectedBoreHole, which fills the boreHole and boringLog fields
 * and the controls. The OK button and an accepted settings dialog both go through Apply, which
 * validates the pick, runs ApplyChanges and shows an "updated" message.
 */
using Layer = Brimeto.Vce.UI.Controls.Layer;
using UIManager = Brimeto.Vce.UI.UIManager;
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.Interfaces;

namespace Takeoff.UI
{
    public class EditBoringLogUI : CommandUI
    {
        private StatusProvider statusProvider;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uxb;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl uxbContainer;
        private Label lblName;
        private TextBox txtName;
        private Label lblWarning;
        private Label lblError;
        private Button btnSettings;
        private Layer laySelector;
        private Label lblLayer;
        private ComboBoxEntityPicker cboBoringLogs;
        private ButtonTool propertyTool;
        /// <summary>
        /// Bore hole being edited. It is set only by LoadSelectedBoreHole when the picker holds a
        /// BoreHole, and ApplyChanges writes into it.
        /// </summary>
        private BoreHole boreHole;
        /// <summary>
        /// Working log for the dialog. The constructor gives it an empty BoringLog, and each load
        /// replaces it with one built from the loaded bore hole.
        /// </summary>
        private BoringLog boringLog;
        
        public EditBoringLogUI(ICommand cmd) : base(cmd)
        {
            this.InitializeComponent();
            IUiCommandProcessor commandProcessor;
            commandProcessor = UIManager.BrimetoOffice.TheOffice.CommandProcessor;
            // The key combines the command key with a fixed suffix, and ToolClick compares against
            // this key to recognise clicks on this tool.
            propertyTool = new ButtonTool(((Brimeto.Sdk.UI.IBaseCommand)base.Command).Key + "PropertyTool");
            ICommand settingsCommand;
            // The settings command is looked up by its string key so that this tool can take its
            // caption and small image.
            settingsCommand = (ICommand)commandProcessor.CommandList["BoringLogSettingsCommand"];
            propertyTool.SharedProps.Caption = settingsCommand.CleanCaption();
            propertyTool.SharedProps.AppearancesSmall.Appearance.Image = settingsCommand.ImageSmall.ToBitmap(false);
            base.Command.InternalTools = new ToolBase[1]
            {
                propertyTool
            };
            // The picker's "new" action runs CreateBoringLog. The second argument of SetEntityType
            // is passed as false.
            this.cboBoringLogs.NewCmdCallback = CreateBoringLog.RunThisCmd;
            this.cboBoringLogs.SetEntityType(typeof(BoreHole), false);
            boringLog = new BoringLog();
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Stays disabled until LoadSelectedBoreHole loads a bore hole, so the dialog cannot
            // open on the empty log from the constructor.
            btnSettings.Enabled = false;
            BoreHole selected;
            // If the current view selection gives a BoreHole, it is preselected in the picker
            // before loading.
            selected = ViewUtilities.SelectedOneSnapIn() as BoreHole;
            if (selected != null)
            {
                this.cboBoringLogs.SelectBySerialNumber(selected.SerialNumber);
            }
            this.LoadSelectedBoreHole();
            // Cleared after loading, so no text is left in the message label when the panel opens.
            lblError.Text = "";
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        private Brimeto.Vce.Core.Components.Project CurrentProject
        {
            get
            {
                return UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            }
        }
        
        /// <summary>
        /// Called from outside for toolbar clicks. Only a click on this panel's own tool runs the
        /// settings command.
        /// </summary>
        internal void ToolClick(ToolClickEventArgs e)
        {
            if (e.Tool.Key == propertyTool.Key)
            {
                ((Brimeto.Sdk.UI.IExecuteCommandProcessor)UIManager.BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("BoringLogSettingsCommand");
            }
        }
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager;
            componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(EditBoringLogUI));
            Infragistics.Win.Appearance appearance;
            appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup;
            ultraExplorerBarGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.uxbContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.cboBoringLogs = new ComboBoxEntityPicker();
            this.laySelector = new Layer();
            this.lblLayer = new Label();
            this.lblError = new Label();
            this.lblWarning = new Label();
            this.btnSettings = new Button();
            this.txtName = new TextBox();
            this.lblName = new Label();
            this.statusProvider = new StatusProvider(this.components);
            this.uxb = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ButtonPanel.SuspendLayout();
            this.uxbContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxb)).BeginInit();
            this.uxb.SuspendLayout();
            base.SuspendLayout();
            componentResourceManager.ApplyResources(this.ButtonPanel, "ButtonPanel");
            componentResourceManager.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new EventHandler(this.Cancel_Click);
            componentResourceManager.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new EventHandler(this.Ok_Click);
            this.uxbContainer.Controls.Add(this.cboBoringLogs);
            this.uxbContainer.Controls.Add(this.laySelector);
            this.uxbContainer.Controls.Add(this.lblLayer);
            this.uxbContainer.Controls.Add(this.lblError);
            this.uxbContainer.Controls.Add(this.lblWarning);
            this.uxbContainer.Controls.Add(this.btnSettings);
            this.uxbContainer.Controls.Add(this.txtName);
            this.uxbContainer.Controls.Add(this.lblName);
            componentResourceManager.ApplyResources(this.uxbContainer, "uxbContainer");
            this.uxbContainer.Name = "uxbContainer";
            this.cboBoringLogs.AllowNone = true;
            componentResourceManager.ApplyResources(this.cboBoringLogs, "cboBoringLogs");
            this.cboBoringLogs.AutoTab = true;
            this.cboBoringLogs.BackColor = Color.Transparent;
            this.cboBoringLogs.Name = "cboBoringLogs";
            this.cboBoringLogs.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.CboBoringLogs_ValueChanged);
            componentResourceManager.ApplyResources(this.laySelector, "laySelector");
            this.laySelector.BackColor = Color.Transparent;
            this.laySelector.Name = "laySelector";
            componentResourceManager.ApplyResources(this.lblLayer, "lblLayer");
            this.lblLayer.BackColor = Color.Transparent;
            this.lblLayer.Name = "lblLayer";
            componentResourceManager.ApplyResources(this.lblError, "lblError");
            this.lblError.BackColor = Color.Transparent;
            this.lblError.ForeColor = SystemColors.ControlText;
            this.lblError.Name = "lblError";
            componentResourceManager.ApplyResources(this.lblWarning, "lblWarning");
            this.lblWarning.BackColor = Color.Transparent;
            this.lblWarning.Name = "lblWarning";
            componentResourceManager.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new EventHandler(this.BtnSettings_Click);
            componentResourceManager.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            componentResourceManager.ApplyResources(this.lblName, "lblName");
            this.lblName.BackColor = Color.Transparent;
            this.lblName.Name = "lblName";
            this.uxb.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.uxb.AnimationEnabled = false;
            appearance.Cursor = Cursors.Default;
            this.uxb.Appearance = appearance;
            this.uxb.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uxb.Controls.Add(this.uxbContainer);
            componentResourceManager.ApplyResources(this.uxb, "uxb");
            ultraExplorerBarGroup.Container = this.uxbContainer;
            ultraExplorerBarGroup.Settings.ContainerHeight = 60;
            ultraExplorerBarGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            componentResourceManager.ApplyResources(ultraExplorerBarGroup, "uxbGroup");
            ultraExplorerBarGroup.ForceApplyResources = "";
            this.uxb.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[1]
            {
                ultraExplorerBarGroup
            });
            this.uxb.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uxb.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            this.uxb.Margins.Bottom = 6;
            this.uxb.Margins.Left = 6;
            this.uxb.Margins.Right = 6;
            this.uxb.Margins.Top = 6;
            this.uxb.Name = "uxb";
            this.uxb.ShowDefaultContextMenu = false;
            this.uxb.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            this.uxb.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.Uxb_GroupCollapsing);
            base.AcceptButton = this.Ok;
            componentResourceManager.ApplyResources(this, "$this");
            base.CancelButton = this.Cancel;
            base.Controls.Add(this.uxb);
            base.Name = "EditBoringLogUI";
            base.Controls.SetChildIndex(this.uxb, 0);
            base.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxb)).EndInit();
            this.uxb.ResumeLayout(false);
            this.uxbContainer.ResumeLayout(false);
            this.uxbContainer.PerformLayout();
            base.ResumeLayout(false);
        }
        
        private bool ValidateInput()
        {
            // Clears any form-level error first. The picker error, if there is one, comes from
            // GetSelectedBoreHole.
            statusProvider.SetError(this, string.Empty);
            BoreHole selected;
            selected = this.GetSelectedBoreHole();
            return selected != null;
        }
        
        private void ShowUpdatedMessage()
        {
            string message;
            message = string.Format(AssemblyContext.GetResourceString("'{0}' is updated.", true), txtName.Text);
            lblError.Text = message;
            lblError.Refresh();
        }
        
        /// <summary>
        /// All edits sit between a begin mark and an end mark under the command caption. The
        /// transaction is disposed in the finally block even if it throws before Commit. The method
        /// always returns true.
        /// </summary>
        private bool ApplyChanges()
        {
            TakeoffSettings.StrataSurfaceInfo[] strataSurfaces;
            strataSurfaces = TakeoffSettings.ProvideObject(CurrentProject).StrataSurfaces;
            IMemberManagement entities;
            entities = CurrentProject.GetMemberContainer(MandatoryContainers.Entities);
            ITransactionControl transactionManager;
            transactionManager = CurrentProject.TransactionManager;
            transactionManager.AddBeginMark(CommandGranularity.Command, base.Command.Caption);
            TransactMethodCall transaction;
            transaction = new TransactMethodCall((ITransactionCollector)transactionManager);
            try
            {
                boreHole.Name = txtName.Text;
                ((Brimeto.Vce.ForeignCad.ViewableEntity)boreHole).Layer = laySelector.SelectedSerialNumber();
                // Surface elevations are replaced only when the dialog produced them. A null value
                // keeps the bore hole's current ones.
                if (boringLog.SurfaceElevations != null)
                {
                    boreHole.Elevations = boringLog.SurfaceElevations;
                }
                // NaN means no elevation was set. Otherwise Z changes only when it differs.
                // Example: with a log elevation of 102.5 and Point0.Z of 100, Point0 is read, its
                // Z is set to 102.5, and it is assigned back.
                if (!double.IsNaN(boringLog.Elevation) && boringLog.Elevation != ((Brimeto.Vce.ForeignCad.Point)boreHole).Point0.Z)
                {
                    Point3D point;
                    point = ((Brimeto.Vce.ForeignCad.Point)boreHole).Point0;
                    point.Z = boringLog.Elevation;
                    ((Brimeto.Vce.ForeignCad.Point)boreHole).Point0 = point;
                }
                TransientSelection selection;
                // One-member selection holding the bore hole, in the form AddInfluences takes.
                selection = TransientSelection.NewSelection((IProjectInternals)CurrentProject);
                selection.Add(boreHole.SerialNumber);
                // Each strata surface in the takeoff settings is looked up by its Surface value
                // and cast to DepthSurface. The bore hole is added as an influence only if it is
                // not one already, so repeated applies add no duplicates.
                for (int i = 0; i < strataSurfaces.Length; i++)
                {
                    DepthSurface surface;
                    surface = (DepthSurface)entities[strataSurfaces[i].Surface];
                    if (!((Model3D)surface).IsInfluencedBy(boreHole.SerialNumber))
                    {
                        ((Model3D)surface).AddInfluences((System.Collections.IEnumerable)selection);
                    }
                }
                transaction.Commit();
            }
            finally
            {
                transaction.Dispose();
            }
            transactionManager.AddEndMark(CommandGranularity.Command);
            return true;
        }
        
        private void Apply()
        {
            // The wait cursor is disposed in the finally block, which also runs on the early
            // returns.
            PostWaitCursor waitCursor;
            waitCursor = new PostWaitCursor();
            try
            {
                // An invalid pick stops here without a message. The reason appears through the
                // status provider errors set while validating.
                if (!this.ValidateInput())
                {
                    return;
                }
                if (!this.ApplyChanges())
                {
                    return;
                }
                this.ShowUpdatedMessage();
            }
            finally
            {
                if (waitCursor != null)
                {
                    ((System.IDisposable)waitCursor).Dispose();
                }
            }
        }
        
        private void Ok_Click(object sender, EventArgs e)
        {
            // OK applies the edits but leaves the command open. Only Cancel calls CloseCommand.
            this.Apply();
        }
        
        private void Cancel_Click(object sender, EventArgs e)
        {
            this.CloseCommand();
        }

        private void Uxb_GroupCollapsing(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
        {
            // The group has no expansion indicator, so collapsing is cancelled and the panel
            // content stays visible.
            if (!e.Group.SettingsResolved.ShowExpansionIndicator)
            {
                e.Cancel = true;
            }
        }
        
        private BoreHole GetSelectedBoreHole()
        {
            // Cases: nothing picked returns null and sets an error. No current project returns
            // null with no message. A non-BoreHole entity sets an error and yields null from the
            // as-cast.
            statusProvider.SetError(cboBoringLogs, string.Empty);
            ISnapIn entity;
            entity = cboBoringLogs.SelectedEntity();
            if (entity == null)
            {
                statusProvider.SetError(cboBoringLogs, AssemblyContext.GetResourceString("Boring log not selected.", true));
                return null;
            }
            if (CurrentProject == null)
            {
                return null;
            }
            BoreHole selected;
            selected = entity as BoreHole;
            if (!(entity is BoreHole))
            {
                statusProvider.SetError(cboBoringLogs, AssemblyContext.GetResourceString("Invalid boring log specified.", true));
            }
            return selected;
        }
        
        private void CboBoringLogs_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            this.LoadSelectedBoreHole();
        }
        
        private void LoadSelectedBoreHole()
        {
            BoreHole selected;
            selected = this.GetSelectedBoreHole();
            // An empty or invalid pick returns here. The earlier boreHole, boringLog and button
            // state are left as they were.
            if (selected == null)
            {
                return;
            }
            boreHole = selected;
            // A fresh log from the bore hole discards any dialog edits that were not applied.
            boringLog = new BoringLog(boreHole);
            btnSettings.Enabled = true;
            txtName.Text = boreHole.Name;
            laySelector.SelectBySerialNumber(((Brimeto.Vce.ForeignCad.ViewableEntity)boreHole).Layer, (IProject)CurrentProject);
        }
        
        private void BtnSettings_Click(object sender, EventArgs e)
        {
            BoringLog editedLog;
            // The name typed in the text box is copied into the log first, so the dialog works
            // with the current text.
            boringLog.Name = txtName.Text;
            // The dialog edits a separate BoringLog. If the dialog is cancelled, boringLog keeps
            // its previous values.
            editedLog = new BoringLog(boringLog);
            BoringLogSettings settingsDialog;
            settingsDialog = new BoringLogSettings(base.Command, editedLog);
            if (settingsDialog.ShowDialog((IWin32Window)UIManager.BrimetoOffice.TheOffice.MainWindow) == DialogResult.OK)
            {
                // The edited log is adopted and applied at once, then focus returns to the picker.
                boringLog = new BoringLog(editedLog);
                this.Apply();
                cboBoringLogs.Focus();
            }
        }
    }
}
