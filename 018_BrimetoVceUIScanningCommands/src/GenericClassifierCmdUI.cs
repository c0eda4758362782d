/*
 * Collects a classification request from the user and passes it to GenericClassifierCmd. The panel
 * holds an algorithm combo box, a region selector and one checkbox per class. On OK, the boxes
 * ticked for the current type become a ClassificationFactory for Classify, and an analytics report
 * follows. The field currentClassificationType links the parts: the constructor sets it, the combo
 * box replaces it for types other than CoreAlgoTunnel, and it decides which boxes are read on OK
 * and which are shown. The auto-save choice is read from the stored options at construction and
 * written back after each accepted OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Newtonsoft.Json;
using Brimeto.DiskIO;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Utilities.CommandAttributes;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Scanning.Classification;
using Brimeto.Vce.Scanning.CloudClassification;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{

    public partial class GenericClassifierCmdUI : ScanningCommandUI
    {
        /// <summary>
        /// Load adds these labels to the combo box in insertion order, and the selected index is
        /// later cast straight back to the enum, so each label's position must equal its type's
        /// numeric value.
        /// </summary>
        private Dictionary<eAlgoClassificationType, string> opts = new Dictionary<eAlgoClassificationType, string>();
        /// <summary>
        /// Decides which checkboxes Ok_Click reads and which ones UpdateCheckBoxVisibility shows;
        /// it stays fixed once it is CoreAlgoTunnel.
        /// </summary>
        private eAlgoClassificationType currentClassificationType;
        private readonly IAnalyticsReporter analyticsReporter;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar explorerBar;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl explorerBarContainer;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private Infragistics.Win.Misc.UltraLabel selectionLabel;
        private System.Windows.Forms.CheckBox utilityCheckBox;
        private System.Windows.Forms.CheckBox buildingFacadesCheckBox;
        private System.Windows.Forms.CheckBox civilsCheckBox;
        private Brimeto.Vce.UI.Controls.MemberSelection memberSelection;
        private System.Windows.Forms.CheckBox groundCheckBox;
        private Brimeto.Vce.UI.Controls.StatusProvider statusProvider;
        private System.Windows.Forms.CheckBox autoSaveCheckBox;
        private System.Windows.Forms.CheckBox miscCheckBox;
        private System.Windows.Forms.ComboBox algorithmComboBox;
        private System.Windows.Forms.CheckBox railsCheckBox;
        private Infragistics.Win.Misc.UltraLabel classesLabel;
        private Infragistics.Win.Misc.UltraLabel infoLabel;
        private System.Windows.Forms.FlowLayoutPanel optionsPanel;
        private System.Windows.Forms.FlowLayoutPanel civilsPanel;
        private System.Windows.Forms.FlowLayoutPanel groundCeilingPanel;
        private System.Windows.Forms.FlowLayoutPanel utilityFacadesPanel;
        private System.Windows.Forms.FlowLayoutPanel facadesMepPanel;
        private System.Windows.Forms.FlowLayoutPanel miscPanel;
        private System.Windows.Forms.CheckBox indoorCivilsCheckBox;
        private System.Windows.Forms.CheckBox ceilingCheckBox;
        private System.Windows.Forms.CheckBox facadesMiscCheckBox;
        private System.Windows.Forms.CheckBox mepCheckBox;
        private Infragistics.Win.Misc.UltraLabel algorithmLabel;

        public GenericClassifierCmdUI(GenericClassifierCmd cmd, eAlgoClassificationType type, IAnalyticsReporter analyticsReporter) : base(cmd)
        {
            this.currentClassificationType = type;
            if (analyticsReporter == null)
            {
                throw new ArgumentNullException(nameof(analyticsReporter));
            }
            this.analyticsReporter = analyticsReporter;

            InitializeComponent();
            // This is the only place the combo box is made visible, and only for CoreAlgoLite; for
            // other types it still exists and still raises its events during Load.
            if (currentClassificationType == eAlgoClassificationType.CoreAlgoLite)
            {
                this.algorithmComboBox.Visible = true;
            }
            this.memberSelection.OptionsButtonVisibility = true;
            // Restores the value Ok_Click stores, falling back to unchecked when nothing has been
            // stored yet.
            this.autoSaveCheckBox.Checked = OptionsManager.GetBool("Scanning/Classification/AutoSaveToDisk", false);
        }
        private static Project Project => BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;

        private void Ok_Click(object sender, EventArgs e)
        {
            // Clears any earlier error first, so that a now valid selection does not keep an old
            // message.
            this.statusProvider.SetError(this.memberSelection, "");
            Project p = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            // OfType drops members that are not point-cloud regions, so one region selected with
            // other members still counts as one.
            var selectedRegions = this.memberSelection.SelectedMembers(p).OfType<IPointCloudRegion>();
            // Exactly one region is accepted; zero or several set the error on the selector and
            // leave the panel open with nothing run.
            if (selectedRegions.Count() != 1)
            {
                this.statusProvider.SetError(this.memberSelection, StrongTypedStringTable.GenericClassifierCmdUI_Error_InvalidSelection);
                this.memberSelection.Focus();
                return;
            }
            ClassificationFactory classificationFactory = null;

            // Analytics payload: "type" holds the algorithm, and "args" gets the joined class
            // list. For example, Ground and Utility ticked under CoreAlgo give "Ground, Utility".
            Dictionary<String, String > reportArgs = new Dictionary<string, string>()  
                   {
                        {"type",currentClassificationType.ToString() }
                   };
            #region classification types
            // Only the boxes of the current type are read here; ticked boxes belonging to another
            // type are ignored.
            if (currentClassificationType == eAlgoClassificationType.CoreAlgo)
            {
                // Classes are added in this fixed order whatever order the user ticked them in, so
                // the factory and the report list them consistently.
                var selectedTypes = new List<ClassificationOutdoorType>();
                if (this.groundCheckBox.Checked)
                {
                    selectedTypes.Add(ClassificationOutdoorType.Ground);
                }
                if (this.civilsCheckBox.Checked)
                {
                    selectedTypes.Add(ClassificationOutdoorType.Civils);
                }
                if (this.buildingFacadesCheckBox.Checked)
                {
                    selectedTypes.Add(ClassificationOutdoorType.BuildingFacades);
                }
                if (this.utilityCheckBox.Checked)
                {
                    selectedTypes.Add(ClassificationOutdoorType.Utility);
                }
                if (this.miscCheckBox.Checked)
                {
                    selectedTypes.Add(ClassificationOutdoorType.Misc);
                }
                // With no box ticked, the click returns silently: no error is shown, nothing is
                // classified, and the auto-save option is not stored.
                if (selectedTypes.Count == 0)
                {
                    return;
                }
                reportArgs.Add("args", string.Join(", ", selectedTypes.Select(c => c.ToString())));
                classificationFactory = new ClassificationFactory(selectedTypes);
            }
            else if (currentClassificationType == eAlgoClassificationType.CoreAlgoLite)
            {
                var selectedTypes = new List<ClassificationIndoorType>();
                if (this.ceilingCheckBox.Checked)
                {
                    selectedTypes.Add(ClassificationIndoorType.Ceiling);
                }
                if (this.indoorCivilsCheckBox.Checked)
                {
                    selectedTypes.Add(ClassificationIndoorType.Civils);
                }
                if (this.facadesMiscCheckBox.Checked)
                {
                    selectedTypes.Add(ClassificationIndoorType.FacadesMisc);
                }
                if (this.mepCheckBox.Checked)
                {
                    selectedTypes.Add(ClassificationIndoorType.Mep);
                }
                // Same silent return as the outdoor branch when no indoor class is ticked.
                if (selectedTypes.Count == 0)
                {
                    return;
                }
                reportArgs.Add("args", string.Join(", ", selectedTypes.Select(c => c.ToString())));
                classificationFactory = new ClassificationFactory(selectedTypes);
            }
            else if (currentClassificationType == eAlgoClassificationType.CoreAlgoTunnel)
            {
                var selectedTypes = new List<ClassificationTunnelType_SDE>();
                // TunnelLiners is always included and Rails is the only optional class, so this
                // branch never sees an empty list and has no early return.
                selectedTypes.Add(ClassificationTunnelType_SDE.TunnelLiners);
                if (this.railsCheckBox.Checked)
                {
                    selectedTypes.Add(ClassificationTunnelType_SDE.Rails);
                }

                reportArgs.Add("args", string.Join(", ", selectedTypes.Select(c => c.ToString())));
                classificationFactory = new ClassificationFactory(selectedTypes);
            }
            else
            {
                // Thrown before anything runs or is stored, so an unlisted type leaves no side
                // effects.
                throw new NotImplementedException("GenericClassifierCmdUI does not support the selected algo-classification type!");
            }
            #endregion
            // Without a command, classification and reporting are skipped, but the auto-save
            // choice below is still stored.
            if (Command != null)
            {
                ((GenericClassifierCmd)Command).Classify((selectedRegions), classificationFactory, this.autoSaveCheckBox.Checked);
                // Reported only after Classify returns, so an exception from Classify skips both
                // the report and the option save.
                this.analyticsReporter.Report("User", "Classify", JsonConvert.SerializeObject(reportArgs), AnalyticsReportLevel.Default, null);
            }
            // Stored on every click that gets this far, and the constructor restores it the next
            // time the panel opens.
            OptionsManager.SetValue("Scanning/Classification/AutoSaveToDisk", autoSaveCheckBox.Checked);
            this.memberSelection.Focus();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.CloseCommand();
        }

        /// <summary>
        /// Flags a selection holding a PointCloudRegion together with anything else, or several
        /// such regions. A single region, or any number of members that are not PointCloudRegion,
        /// leaves no error. This test uses the PointCloudRegion class, while Ok_Click filters by
        /// IPointCloudRegion.
        /// </summary>
        private void MemberSelection_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            this.statusProvider.SetError(this.memberSelection, "");
            bool noPointCloudRegion = true;
            Project proj = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            var selection = this.memberSelection.SelectedMembers(proj);
            foreach (var item in selection)
            {
                if (item is PointCloudRegion)
                {
                    noPointCloudRegion = false;
                    break;
                }
            }
            // A region plus one other member gives Count 2 and an error. Three non-region members
            // give no error here, though Ok_Click still rejects them on OK.
            if (!noPointCloudRegion && selection.Count > 1)
            {
                this.statusProvider.SetError(this.memberSelection, StrongTypedStringTable.GenericClassifierCmdUI_Error_InvalidSelection);
                this.memberSelection.Focus();
            }
        }

        private void GenericClassifierCmdUI_Load(object sender, EventArgs e)
        {
            // The order of these two assignments fixes the combo positions: CoreAlgo first, then
            // CoreAlgoLite.
            opts[eAlgoClassificationType.CoreAlgo] = StrongTypedStringTable.GenericClassifierCmdUI_Combo_Outdoor;
            opts[eAlgoClassificationType.CoreAlgoLite] = StrongTypedStringTable.GenericClassifierCmdUI_Combo_Indoor;

            foreach (var o in opts)
            {
                this.algorithmComboBox.Items.Add(o.Value);
            }
            // With nothing stored, index 1 picks the second entry. Moving the index away from its
            // initial unselected state raises SelectedIndexChanged, which sets the type and the
            // box visibility for the first time.
            this.algorithmComboBox.SelectedIndex = OptionsManager.GetInt("Scanning/Classification/ChosenAlgo", 1);
        }

        /// <summary>
        /// Each branch sets Visible on the same thirteen controls, so the outcome depends only on
        /// the current type and not on the previous one. Hiding a box does not clear its checked
        /// state. An unlisted type throws.
        /// </summary>
        private void UpdateCheckBoxVisibility()
        {
            if (this.currentClassificationType == eAlgoClassificationType.CoreAlgoLite)
            {
                this.autoSaveCheckBox.Visible = true;
                this.ceilingCheckBox.Visible = true;
                this.railsCheckBox.Visible = false;
                this.civilsCheckBox.Visible = true; ;
                this.groundCheckBox.Visible = true;
                this.facadesMiscCheckBox.Visible = true;
                this.algorithmLabel.Visible = true;
                this.miscCheckBox.Visible = true;
                this.utilityCheckBox.Visible = true;
                this.mepCheckBox.Visible = true;
                this.infoLabel.Visible = true;
                this.indoorCivilsCheckBox.Visible = true;
                this.buildingFacadesCheckBox.Visible = true;
            }
            else if (this.currentClassificationType == eAlgoClassificationType.CoreAlgo)
            {
                this.autoSaveCheckBox.Visible = false;
                this.infoLabel.Visible = false;
                this.railsCheckBox.Visible = true;
                this.facadesMiscCheckBox.Visible = true;
                this.buildingFacadesCheckBox.Visible = false;
                this.ceilingCheckBox.Visible = true;
                this.groundCheckBox.Visible = false;
                this.indoorCivilsCheckBox.Visible = true;
                this.miscCheckBox.Visible = false;
                this.mepCheckBox.Visible = true;
                this.civilsCheckBox.Visible = false;
                this.algorithmLabel.Visible = false;
                this.utilityCheckBox.Visible = false;
            }
            else if (this.currentClassificationType == eAlgoClassificationType.CoreAlgoTunnel)
            {
                this.autoSaveCheckBox.Visible = false;
                this.infoLabel.Visible = false;
                this.mepCheckBox.Visible = false;
                this.miscCheckBox.Visible = true;
                this.ceilingCheckBox.Visible = false;
                this.indoorCivilsCheckBox.Visible = false;
                this.utilityCheckBox.Visible = true;
                this.algorithmLabel.Visible = false;
                this.civilsCheckBox.Visible = true;
                this.railsCheckBox.Visible = true;
                this.facadesMiscCheckBox.Visible = false;
                this.buildingFacadesCheckBox.Visible = true;
                this.groundCheckBox.Visible = true;
            }
            else
            {
                throw new NotImplementedException("Do not allow the selection of undefined algorithm type!");
            }
        }

        private void AlgorithmComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For CoreAlgoTunnel the type stays fixed whatever the combo shows, and only the
            // visibility is refreshed.
            if (this.currentClassificationType != eAlgoClassificationType.CoreAlgoTunnel)
            {
                //only 2 possible values
                currentClassificationType = (eAlgoClassificationType)algorithmComboBox.SelectedIndex;
            }
            // Runs for every index change, so the shown boxes always follow
            // currentClassificationType.
            this.UpdateCheckBoxVisibility();
        }

        /// <summary>
        /// Disposing the container also releases the status provider, which was constructed with
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Skipped when no components were created; otherwise the container's
                    // components are released before the base panel.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable 1591
        /// <summary>
        /// Builds the layout, takes texts and placement from the form resources, and wires events:
        /// OK, Cancel, the combo box, the selector and Load. CheckBox_CheckedChanged is attached to
        /// the rails, ground, civils, utility, building-facades and misc boxes, but not to the
        /// ceiling, indoor-civils, facades-misc or MEP boxes.
        /// </summary>
        private void InitializeComponent()
#pragma warning restore 1591
#pragma warning restore IDE1006 // Naming Styles
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericClassifierCmdUI));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.explorerBarContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.algorithmLabel = new Infragistics.Win.Misc.UltraLabel();
            this.algorithmComboBox = new System.Windows.Forms.ComboBox();
            this.selectionLabel = new Infragistics.Win.Misc.UltraLabel();
            this.memberSelection = new Brimeto.Vce.UI.Controls.MemberSelection();
            this.classesLabel = new Infragistics.Win.Misc.UltraLabel();
            this.optionsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.railsCheckBox = new System.Windows.Forms.CheckBox();
            this.autoSaveCheckBox = new System.Windows.Forms.CheckBox();
            this.infoLabel = new Infragistics.Win.Misc.UltraLabel();
            this.civilsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.civilsCheckBox = new System.Windows.Forms.CheckBox();
            this.indoorCivilsCheckBox = new System.Windows.Forms.CheckBox();
            this.groundCeilingPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groundCheckBox = new System.Windows.Forms.CheckBox();
            this.ceilingCheckBox = new System.Windows.Forms.CheckBox();
            this.utilityFacadesPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.utilityCheckBox = new System.Windows.Forms.CheckBox();
            this.facadesMiscCheckBox = new System.Windows.Forms.CheckBox();
            this.facadesMepPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.buildingFacadesCheckBox = new System.Windows.Forms.CheckBox();
            this.mepCheckBox = new System.Windows.Forms.CheckBox();
            this.miscPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.miscCheckBox = new System.Windows.Forms.CheckBox();
            this.explorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.ButtonPanel.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            this.optionsPanel.SuspendLayout();
            this.civilsPanel.SuspendLayout();
            this.groundCeilingPanel.SuspendLayout();
            this.utilityFacadesPanel.SuspendLayout();
            this.facadesMepPanel.SuspendLayout();
            this.miscPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // explorerBarContainer
            // 
            resources.ApplyResources(this.explorerBarContainer, "w");
            this.explorerBarContainer.Controls.Add(this.layoutPanel);
            this.explorerBarContainer.Name = "w";
            // 
            // layoutPanel
            // 
            resources.ApplyResources(this.layoutPanel, "ab");
            this.layoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.layoutPanel.Controls.Add(this.algorithmLabel, 1, 1);
            this.layoutPanel.Controls.Add(this.optionsPanel, 1, 4);
            this.layoutPanel.Controls.Add(this.infoLabel, 1, 8);
            this.layoutPanel.Controls.Add(this.groundCeilingPanel, 1, 3);
            this.layoutPanel.Controls.Add(this.civilsPanel, 1, 16);
            this.layoutPanel.Controls.Add(this.algorithmComboBox, 1, 0);
            this.layoutPanel.Controls.Add(this.selectionLabel, 1, 2);
            this.layoutPanel.Controls.Add(this.memberSelection, 1, 5);
            this.layoutPanel.Controls.Add(this.classesLabel, 1, 6);
            this.layoutPanel.Controls.Add(this.facadesMepPanel, 1, 17);
            this.layoutPanel.Controls.Add(this.utilityFacadesPanel, 1, 36);
            this.layoutPanel.Controls.Add(this.miscPanel, 1, 20);
            this.layoutPanel.Name = "ab";
            // 
            // algorithmLabel
            // 
            resources.ApplyResources(this.algorithmLabel, "qp");
            this.algorithmLabel.Name = "qp";
            // 
            // algorithmComboBox
            // 
            resources.ApplyResources(this.algorithmComboBox, "qd");
            this.algorithmComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.algorithmComboBox.FormattingEnabled = true;
            this.algorithmComboBox.Name = "qd";
            this.algorithmComboBox.SelectedIndexChanged += new System.EventHandler(this.AlgorithmComboBox_SelectedIndexChanged);
            // 
            // selectionLabel
            // 
            resources.ApplyResources(this.selectionLabel, "ky");
            this.selectionLabel.Name = "ky";
            // 
            // memberSelection
            // 
            this.memberSelection.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.memberSelection, "x");
            this.memberSelection.Name = "x";
            this.memberSelection.StatusProvider = null;
            this.memberSelection.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.MemberSelection_ValueChanged);
            // 
            // classesLabel
            // 
            resources.ApplyResources(this.classesLabel, "hn");
            this.classesLabel.Name = "hn";
            // 
            // optionsPanel
            // 
            resources.ApplyResources(this.optionsPanel, "qf");
            this.optionsPanel.BackColor = System.Drawing.Color.Transparent;
            this.optionsPanel.Controls.Add(this.railsCheckBox);
            this.optionsPanel.Controls.Add(this.autoSaveCheckBox);
            this.optionsPanel.Name = "qf";
            // 
            // railsCheckBox
            // 
            this.railsCheckBox.Checked = false;
            this.railsCheckBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
            resources.ApplyResources(this.railsCheckBox, "qe");
            this.railsCheckBox.Name = "qe";
            this.railsCheckBox.UseVisualStyleBackColor = false;
            this.railsCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // autoSaveCheckBox
            // 
            resources.ApplyResources(this.autoSaveCheckBox, "qb");
            this.autoSaveCheckBox.Name = "qb";
            this.autoSaveCheckBox.UseVisualStyleBackColor = false;
            // 
            // infoLabel
            // 
            resources.ApplyResources(this.infoLabel, "ho");
            this.infoLabel.Name = "ho";
            // 
            // groundCeilingPanel
            // 
            resources.ApplyResources(this.groundCeilingPanel, "qh");
            this.groundCeilingPanel.BackColor = System.Drawing.Color.Transparent;
            this.groundCeilingPanel.Controls.Add(this.groundCheckBox);
            this.groundCeilingPanel.Controls.Add(this.ceilingCheckBox);
            this.groundCeilingPanel.Name = "qh";
            // 
            // groundCheckBox
            // 
            resources.ApplyResources(this.groundCheckBox, "qa");
            this.groundCheckBox.Checked = false;
            this.groundCheckBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.groundCheckBox.Name = "qa";
            this.groundCheckBox.UseVisualStyleBackColor = false;
            this.groundCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ceilingCheckBox
            // 
            resources.ApplyResources(this.ceilingCheckBox, "qm");
            this.ceilingCheckBox.Checked = false;
            this.ceilingCheckBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.ceilingCheckBox.Name = "qm";
            this.ceilingCheckBox.UseVisualStyleBackColor = false;
            // 
            // civilsPanel
            // 
            resources.ApplyResources(this.civilsPanel, "qg");
            this.civilsPanel.BackColor = System.Drawing.Color.Transparent;
            this.civilsPanel.Controls.Add(this.civilsCheckBox);
            this.civilsPanel.Controls.Add(this.indoorCivilsCheckBox);
            this.civilsPanel.Name = "qg";
            // 
            // civilsCheckBox
            // 
            resources.ApplyResources(this.civilsCheckBox, "pz");
            this.civilsCheckBox.Checked = false;
            this.civilsCheckBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.civilsCheckBox.Name = "pz";
            this.civilsCheckBox.UseVisualStyleBackColor = false;
            this.civilsCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // indoorCivilsCheckBox
            // 
            resources.ApplyResources(this.indoorCivilsCheckBox, "ql");
            this.indoorCivilsCheckBox.Checked = false;
            this.indoorCivilsCheckBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.indoorCivilsCheckBox.Name = "ql";
            this.indoorCivilsCheckBox.UseVisualStyleBackColor = false;
            // 
            // facadesMepPanel
            // 
            resources.ApplyResources(this.facadesMepPanel, "qj");
            this.facadesMepPanel.BackColor = System.Drawing.Color.Transparent;
            this.facadesMepPanel.Controls.Add(this.buildingFacadesCheckBox);
            this.facadesMepPanel.Controls.Add(this.mepCheckBox);
            this.facadesMepPanel.Name = "qj";
            // 
            // utilityFacadesPanel
            // 
            resources.ApplyResources(this.utilityFacadesPanel, "qi");
            this.utilityFacadesPanel.BackColor = System.Drawing.Color.Transparent;
            this.utilityFacadesPanel.Controls.Add(this.utilityCheckBox);
            this.utilityFacadesPanel.Controls.Add(this.facadesMiscCheckBox);
            this.utilityFacadesPanel.Name = "qi";
            // 
            // utilityCheckBox
            // 
            resources.ApplyResources(this.utilityCheckBox, "px");
            this.utilityCheckBox.Checked = false;
            this.utilityCheckBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.utilityCheckBox.Name = "px";
            this.utilityCheckBox.UseVisualStyleBackColor = false;
            this.utilityCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // facadesMiscCheckBox
            // 
            resources.ApplyResources(this.facadesMiscCheckBox, "qn");
            this.facadesMiscCheckBox.Checked = false;
            this.facadesMiscCheckBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.facadesMiscCheckBox.Name = "qn";
            this.facadesMiscCheckBox.UseVisualStyleBackColor = false;
            // 
            // buildingFacadesCheckBox
            // 
            resources.ApplyResources(this.buildingFacadesCheckBox, "py");
            this.buildingFacadesCheckBox.Checked = false;
            this.buildingFacadesCheckBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.buildingFacadesCheckBox.Name = "py";
            this.buildingFacadesCheckBox.UseVisualStyleBackColor = false;
            this.buildingFacadesCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // mepCheckBox
            // 
            resources.ApplyResources(this.mepCheckBox, "qo");
            this.mepCheckBox.Checked = false;
            this.mepCheckBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.mepCheckBox.Name = "qo";
            this.mepCheckBox.UseVisualStyleBackColor = false;
            // 
            // miscPanel
            // 
            resources.ApplyResources(this.miscPanel, "qk");
            this.miscPanel.BackColor = System.Drawing.Color.Transparent;
            this.miscPanel.Controls.Add(this.miscCheckBox);
            this.miscPanel.Name = "qk";
            // 
            // miscCheckBox
            // 
            resources.ApplyResources(this.miscCheckBox, "qc");
            this.miscCheckBox.Checked = false;
            this.miscCheckBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.miscCheckBox.Name = "qc";
            this.miscCheckBox.UseVisualStyleBackColor = false;
            this.miscCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // explorerBar
            // 
            resources.ApplyResources(this.explorerBar, "v");
            this.explorerBar.Controls.Add(this.explorerBarContainer);
            ultraExplorerBarGroup1.Container = this.explorerBarContainer;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            this.explorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            ultraExplorerBarGroup1.Settings.ContainerHeight = 61;
            this.explorerBar.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ExplorerBarStandard;
            this.explorerBar.Margins.Bottom = 6;
            this.explorerBar.Margins.Left = 6;
            this.explorerBar.Margins.Right = 6;
            this.explorerBar.Margins.Top = 6;
            this.explorerBar.Name = "v";
            this.explorerBar.SettingsKey = "";
            // 
            // GenericClassifierCmdUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.explorerBar);
            this.Name = "GenericClassifierCmdUI";
            this.Load += new System.EventHandler(this.GenericClassifierCmdUI_Load);
            this.Controls.SetChildIndex(this.explorerBar, 1);
            this.Controls.SetChildIndex(this.ButtonPanel, 1);
            this.ButtonPanel.ResumeLayout(false);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            this.civilsPanel.ResumeLayout(false);
            this.civilsPanel.PerformLayout();
            this.groundCeilingPanel.ResumeLayout(false);
            this.groundCeilingPanel.PerformLayout();
            this.utilityFacadesPanel.ResumeLayout(false);
            this.utilityFacadesPanel.PerformLayout();
            this.facadesMepPanel.ResumeLayout(false);
            this.facadesMepPanel.PerformLayout();
            this.miscPanel.ResumeLayout(false);
            this.miscPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
