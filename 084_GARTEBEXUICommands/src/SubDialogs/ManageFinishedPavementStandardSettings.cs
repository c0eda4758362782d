/*
 * Edits a list of pavement tolerance settings in a modal dialog: each setting is shown by name in
 * a list box, and the group's text boxes, numeric boxes and check boxes edit the selected setting.
 * All edits go to a working list, m_TmpSettings, which the constructor builds and which stays
 * index-aligned with the list box items. The caller's list is rewritten only when OK passes every
 * validation; Cancel leaves it untouched. Field handlers write back on Leave or ValueChanged, and
 * none of them writes to a setting while m_IgnoreChanges is set or no item is selected. Save adds
 * a uniquely named duplicate of the selected setting, and Delete removes the selected one.
 */
using static GARTEBEX.UI.Reports.FinishedPavementReport;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;

namespace GARTEBEX.UI.Commands.SubDialogs
{
    public partial class ManageFinishedPavementStandardSettings : Form
    {
        /// <summary>
        /// Holds the status provider so that Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows error marks beside the name, title and list controls, and status messages for the
        /// count and ratio boxes that are bound to it in InitializeComponent.
        /// </summary>
        private Brimeto.Vce.UI.Controls.StatusProvider m_FinishedSurfaceStandardSettingsStatusProvider;
        private Label label1;
        private ListBox m_SettingNameList;
        private Button m_DeleteButton;
        private Button m_SaveButton;
        private GroupBox groupBox1;
        private Label label2;
        private TextBox m_ConstructionNameTextBox;
        private Label label3;
        private TextBox m_ClassificationTextBox;
        private Label label4;
        private CheckBox m_MaxAverageToleranceCheck;
        private Brimeto.Vce.UI.Controls.NumericEdit m_MaxAverageToleranceTextBox;
        private CheckBox m_MinAverageToleranceCheck;
        private Brimeto.Vce.UI.Controls.NumericEdit m_MinAverageToleranceTextBox;
        private CheckBox m_MaximumToleranceCheck;
        private Brimeto.Vce.UI.Controls.NumericEdit m_MaximumToleranceTextBox;
        private CheckBox m_MinimumToleranceCheck;
        private Brimeto.Vce.UI.Controls.NumericEdit m_MinimumToleranceTextBox;
        private Label label5;
        private Brimeto.Vce.UI.Controls.NumericEdit m_MinRequiredDataCountTextBox;
        private Label label6;
        private Brimeto.Vce.UI.Controls.NumericEdit m_MaxRejectableDataRatioTextBox;
        private Button m_OkButton;
        private Button m_CancelButton;
        /// <summary>
        /// The caller's list, received by reference; it is cleared and refilled in place only by
        /// the OK handler, so the caller sees the result through its own list object.
        /// </summary>
        private List<PavementToleranceSetting> m_Settings;
        /// <summary>
        /// Working copies edited by every handler; item i here always matches item i of
        /// m_SettingNameList, and every handler relies on that when indexing with SelectedIndex.
        /// </summary>
        private List<PavementToleranceSetting> m_TmpSettings;
        /// <summary>
        /// Raised while the list is refilled or an item's text is replaced, so that the field
        /// handlers in this class return early instead of writing stale control values into a
        /// setting.
        /// </summary>
        private bool m_IgnoreChanges;
        /// <summary>
        /// Matches names ending in any character, an underscore and digits, e.g. "Road_3"; the
        /// captured digits are the number that Save increments.
        /// </summary>
        private static Regex m_DuplicatedSettingRegexp = new Regex(@".\_(\d+)$");
        private TextBox m_PavementTitleTextBox;
        /// <summary>
        /// Backing field for Modified; it is set by Save, Delete and any handler that actually
        /// changes a setting value.
        /// </summary>
        private bool mModified;

        /// <summary>
        /// Builds only the controls; no settings lists are created.
        /// </summary>
        public ManageFinishedPavementStandardSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds new setting objects from the caller's ones, so edits made through the dialog
        /// leave the caller's objects alone until OK rebuilds m_Settings.
        /// </summary>
        public ManageFinishedPavementStandardSettings(List<PavementToleranceSetting> settings)
        {
            InitializeComponent();

            m_Settings = settings;
            m_TmpSettings = new List<PavementToleranceSetting>();
            for (int i = 0; i < m_Settings.Count; i++)
            {
                PavementToleranceSetting setting = new PavementToleranceSetting(m_Settings[i]);
                // Protected is assigned separately after constructing each copy, and the OK
                // handler does the same when copying back.
                setting.Protected = m_Settings[i].Protected;
                m_TmpSettings.Add(setting);
            }
            // Fills the list box and selects the first setting, if there is one, before the form
            // is shown.
            updateStates();
        }

        /// <summary>
        /// Returns the text of the selected list item, or an empty string when nothing is selected.
        /// </summary>
        public string SelectedName
        {
            get
            {
                if (m_SettingNameList.SelectedIndex >= 0)
                {
                    return m_SettingNameList.Items[m_SettingNameList.SelectedIndex].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                // FindString matches the first item starting with the value, case-insensitively;
                // with no match it returns -1, which clears the selection.
                m_SettingNameList.SelectedIndex = m_SettingNameList.FindString(value);
            }
        }

        /// <summary>
        /// Lets the caller learn after the dialog closes whether any setting was added, removed or
        /// changed.
        /// </summary>
        public bool Modified
        {
            get { return mModified; }
            private set { mModified = value; }
        }

        /// <summary>
        /// Every numeric box uses -1.7976931348623157E+308, the value of double.MinValue, as its
        /// alternate, minimum and maximum value; the check handlers store that same value when a
        /// tolerance is switched off. The count box has 0 decimals and the others 2. Only the count
        /// and ratio boxes are bound to the status provider. OK is the accept button, and Cancel is
        /// the cancel button with no click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageFinishedPavementStandardSettings));
            label1 = new System.Windows.Forms.Label();
            m_SettingNameList = new System.Windows.Forms.ListBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            m_MaxAverageToleranceCheck = new System.Windows.Forms.CheckBox();
            m_MinAverageToleranceTextBox = new Brimeto.Vce.UI.Controls.NumericEdit();
            m_MinAverageToleranceCheck = new System.Windows.Forms.CheckBox();
            m_PavementTitleTextBox = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            m_MinimumToleranceCheck = new System.Windows.Forms.CheckBox();
            m_MaximumToleranceCheck = new System.Windows.Forms.CheckBox();
            m_ConstructionNameTextBox = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            m_ClassificationTextBox = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            m_MaxRejectableDataRatioTextBox = new Brimeto.Vce.UI.Controls.NumericEdit();
            m_FinishedSurfaceStandardSettingsStatusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(components);
            label6 = new System.Windows.Forms.Label();
            m_MinRequiredDataCountTextBox = new Brimeto.Vce.UI.Controls.NumericEdit();
            label5 = new System.Windows.Forms.Label();
            m_MinimumToleranceTextBox = new Brimeto.Vce.UI.Controls.NumericEdit();
            m_MaximumToleranceTextBox = new Brimeto.Vce.UI.Controls.NumericEdit();
            m_MaxAverageToleranceTextBox = new Brimeto.Vce.UI.Controls.NumericEdit();
            m_OkButton = new System.Windows.Forms.Button();
            m_CancelButton = new System.Windows.Forms.Button();
            m_SaveButton = new System.Windows.Forms.Button();
            m_DeleteButton = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // m_SettingNameList
            // 
            resources.ApplyResources(m_SettingNameList, "m_SettingNameList");
            m_SettingNameList.FormattingEnabled = true;
            m_SettingNameList.Name = "m_SettingNameList";
            m_SettingNameList.SelectedIndexChanged += new System.EventHandler(m_SettingNameList_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(m_MaxAverageToleranceCheck);
            groupBox1.Controls.Add(m_MinAverageToleranceTextBox);
            groupBox1.Controls.Add(m_MinAverageToleranceCheck);
            groupBox1.Controls.Add(m_PavementTitleTextBox);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(m_MinimumToleranceCheck);
            groupBox1.Controls.Add(m_MaximumToleranceCheck);
            groupBox1.Controls.Add(m_ConstructionNameTextBox);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(m_ClassificationTextBox);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(m_MaxRejectableDataRatioTextBox);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(m_MinRequiredDataCountTextBox);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(m_MinimumToleranceTextBox);
            groupBox1.Controls.Add(m_MaximumToleranceTextBox);
            groupBox1.Controls.Add(m_MaxAverageToleranceTextBox);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // m_MaxAverageToleranceCheck
            // 
            resources.ApplyResources(m_MaxAverageToleranceCheck, "m_MaxAverageToleranceCheck");
            m_MaxAverageToleranceCheck.Name = "m_MaxAverageToleranceCheck";
            m_MaxAverageToleranceCheck.UseVisualStyleBackColor = true;
            m_MaxAverageToleranceCheck.CheckedChanged += new System.EventHandler(m_MaxAverageToleranceCheck_CheckedChanged);
            // 
            // m_MinAverageToleranceTextBox
            // 
            m_MinAverageToleranceTextBox.AllowEmptyString = true;
            m_MinAverageToleranceTextBox.AlternateText = "";
            m_MinAverageToleranceTextBox.AlternateValue = -1.7976931348623157E+308D;
            resources.ApplyResources(m_MinAverageToleranceTextBox, "m_MinAverageToleranceTextBox");
            m_MinAverageToleranceTextBox.InputMethod = Brimeto.Sdk.UI.InputMethod.Decimal;
            m_MinAverageToleranceTextBox.MaxValue = -1.7976931348623157E+308D;
            m_MinAverageToleranceTextBox.MinValue = -1.7976931348623157E+308D;
            m_MinAverageToleranceTextBox.Name = "m_MinAverageToleranceTextBox";
            m_MinAverageToleranceTextBox.NumberOfDecimals = 2;
            m_MinAverageToleranceTextBox.ShowAlternateText = false;
            m_MinAverageToleranceTextBox.ShowTrailingZeros = false;
            m_MinAverageToleranceTextBox.StatusProvider = null;
            m_MinAverageToleranceTextBox.StatusWarningMessage = "";
            m_MinAverageToleranceTextBox.UseEqualToComparision = true;
            m_MinAverageToleranceTextBox.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(m_MinAverageToleranceTextBox_ValueChanged);
            // 
            // m_MinAverageToleranceCheck
            // 
            resources.ApplyResources(m_MinAverageToleranceCheck, "m_MinAverageToleranceCheck");
            m_MinAverageToleranceCheck.Name = "m_MinAverageToleranceCheck";
            m_MinAverageToleranceCheck.UseVisualStyleBackColor = true;
            m_MinAverageToleranceCheck.CheckedChanged += new System.EventHandler(m_MinAverageToleranceCheck_CheckedChanged);
            // 
            // m_PavementTitleTextBox
            // 
            resources.ApplyResources(m_PavementTitleTextBox, "m_PavementTitleTextBox");
            m_PavementTitleTextBox.Name = "m_PavementTitleTextBox";
            m_PavementTitleTextBox.Leave += new System.EventHandler(m_PavementTitleTextBox_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // m_MinimumToleranceCheck
            // 
            resources.ApplyResources(m_MinimumToleranceCheck, "m_MinimumToleranceCheck");
            m_MinimumToleranceCheck.Name = "m_MinimumToleranceCheck";
            m_MinimumToleranceCheck.UseVisualStyleBackColor = true;
            m_MinimumToleranceCheck.CheckedChanged += new System.EventHandler(m_MinimumToleranceCheck_CheckedChanged);
            // 
            // m_MaximumToleranceCheck
            // 
            resources.ApplyResources(m_MaximumToleranceCheck, "m_MaximumToleranceCheck");
            m_MaximumToleranceCheck.Name = "m_MaximumToleranceCheck";
            m_MaximumToleranceCheck.UseVisualStyleBackColor = true;
            m_MaximumToleranceCheck.CheckedChanged += new System.EventHandler(m_MaximumToleranceCheck_CheckedChanged);
            // 
            // m_ConstructionNameTextBox
            // 
            resources.ApplyResources(m_ConstructionNameTextBox, "m_ConstructionNameTextBox");
            m_ConstructionNameTextBox.Name = "m_ConstructionNameTextBox";
            m_ConstructionNameTextBox.Leave += new System.EventHandler(m_ConstructionNameTextBox_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // m_ClassificationTextBox
            // 
            resources.ApplyResources(m_ClassificationTextBox, "m_ClassificationTextBox");
            m_ClassificationTextBox.Name = "m_ClassificationTextBox";
            m_ClassificationTextBox.Leave += new System.EventHandler(m_ClassificationTextBox_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // m_MaxRejectableDataRatioTextBox
            // 
            m_MaxRejectableDataRatioTextBox.AllowEmptyString = true;
            m_MaxRejectableDataRatioTextBox.AlternateText = "";
            m_MaxRejectableDataRatioTextBox.AlternateValue = -1.7976931348623157E+308D;
            resources.ApplyResources(m_MaxRejectableDataRatioTextBox, "m_MaxRejectableDataRatioTextBox");
            m_MaxRejectableDataRatioTextBox.InputMethod = Brimeto.Sdk.UI.InputMethod.Decimal;
            m_MaxRejectableDataRatioTextBox.MaxValue = -1.7976931348623157E+308D;
            m_MaxRejectableDataRatioTextBox.MinValue = -1.7976931348623157E+308D;
            m_MaxRejectableDataRatioTextBox.Name = "m_MaxRejectableDataRatioTextBox";
            m_MaxRejectableDataRatioTextBox.NumberOfDecimals = 2;
            m_MaxRejectableDataRatioTextBox.ShowAlternateText = false;
            m_MaxRejectableDataRatioTextBox.ShowTrailingZeros = false;
            m_MaxRejectableDataRatioTextBox.StatusProvider = m_FinishedSurfaceStandardSettingsStatusProvider;
            m_MaxRejectableDataRatioTextBox.StatusWarningMessage = "";
            m_MaxRejectableDataRatioTextBox.UseEqualToComparision = true;
            m_MaxRejectableDataRatioTextBox.Leave += new System.EventHandler(m_MaxRejectableDataRatioTextBox_Leave);
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // m_MinRequiredDataCountTextBox
            // 
            m_MinRequiredDataCountTextBox.AllowEmptyString = true;
            m_MinRequiredDataCountTextBox.AlternateText = "";
            m_MinRequiredDataCountTextBox.AlternateValue = -1.7976931348623157E+308D;
            resources.ApplyResources(m_MinRequiredDataCountTextBox, "m_MinRequiredDataCountTextBox");
            m_MinRequiredDataCountTextBox.InputMethod = Brimeto.Sdk.UI.InputMethod.Decimal;
            m_MinRequiredDataCountTextBox.MaxValue = -1.7976931348623157E+308D;
            m_MinRequiredDataCountTextBox.MinValue = -1.7976931348623157E+308D;
            m_MinRequiredDataCountTextBox.Name = "m_MinRequiredDataCountTextBox";
            m_MinRequiredDataCountTextBox.NumberOfDecimals = 0;
            m_MinRequiredDataCountTextBox.ShowAlternateText = false;
            m_MinRequiredDataCountTextBox.ShowTrailingZeros = false;
            m_MinRequiredDataCountTextBox.StatusProvider = m_FinishedSurfaceStandardSettingsStatusProvider;
            m_MinRequiredDataCountTextBox.StatusWarningMessage = "";
            m_MinRequiredDataCountTextBox.UseEqualToComparision = true;
            m_MinRequiredDataCountTextBox.Leave += new System.EventHandler(m_MinRequiredDataCountTextBox_Leave);
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // m_MinimumToleranceTextBox
            // 
            m_MinimumToleranceTextBox.AllowEmptyString = true;
            m_MinimumToleranceTextBox.AlternateText = "";
            m_MinimumToleranceTextBox.AlternateValue = -1.7976931348623157E+308D;
            resources.ApplyResources(m_MinimumToleranceTextBox, "m_MinimumToleranceTextBox");
            m_MinimumToleranceTextBox.InputMethod = Brimeto.Sdk.UI.InputMethod.Decimal;
            m_MinimumToleranceTextBox.MaxValue = -1.7976931348623157E+308D;
            m_MinimumToleranceTextBox.MinValue = -1.7976931348623157E+308D;
            m_MinimumToleranceTextBox.Name = "m_MinimumToleranceTextBox";
            m_MinimumToleranceTextBox.NumberOfDecimals = 2;
            m_MinimumToleranceTextBox.ShowAlternateText = false;
            m_MinimumToleranceTextBox.ShowTrailingZeros = false;
            m_MinimumToleranceTextBox.StatusProvider = null;
            m_MinimumToleranceTextBox.StatusWarningMessage = "";
            m_MinimumToleranceTextBox.UseEqualToComparision = true;
            m_MinimumToleranceTextBox.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(m_MinimumToleranceTextBox_ValueChanged);
            // 
            // m_MaximumToleranceTextBox
            // 
            m_MaximumToleranceTextBox.AllowEmptyString = true;
            m_MaximumToleranceTextBox.AlternateText = "";
            m_MaximumToleranceTextBox.AlternateValue = -1.7976931348623157E+308D;
            resources.ApplyResources(m_MaximumToleranceTextBox, "m_MaximumToleranceTextBox");
            m_MaximumToleranceTextBox.InputMethod = Brimeto.Sdk.UI.InputMethod.Decimal;
            m_MaximumToleranceTextBox.MaxValue = -1.7976931348623157E+308D;
            m_MaximumToleranceTextBox.MinValue = -1.7976931348623157E+308D;
            m_MaximumToleranceTextBox.Name = "m_MaximumToleranceTextBox";
            m_MaximumToleranceTextBox.NumberOfDecimals = 2;
            m_MaximumToleranceTextBox.ShowAlternateText = false;
            m_MaximumToleranceTextBox.ShowTrailingZeros = false;
            m_MaximumToleranceTextBox.StatusProvider = null;
            m_MaximumToleranceTextBox.StatusWarningMessage = "";
            m_MaximumToleranceTextBox.UseEqualToComparision = true;
            m_MaximumToleranceTextBox.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(m_MaximumToleranceTextBox_ValueChanged);
            // 
            // m_MaxAverageToleranceTextBox
            // 
            m_MaxAverageToleranceTextBox.AllowEmptyString = true;
            m_MaxAverageToleranceTextBox.AlternateText = "";
            m_MaxAverageToleranceTextBox.AlternateValue = -1.7976931348623157E+308D;
            resources.ApplyResources(m_MaxAverageToleranceTextBox, "m_MaxAverageToleranceTextBox");
            m_MaxAverageToleranceTextBox.InputMethod = Brimeto.Sdk.UI.InputMethod.Decimal;
            m_MaxAverageToleranceTextBox.MaxValue = -1.7976931348623157E+308D;
            m_MaxAverageToleranceTextBox.MinValue = -1.7976931348623157E+308D;
            m_MaxAverageToleranceTextBox.Name = "m_MaxAverageToleranceTextBox";
            m_MaxAverageToleranceTextBox.NumberOfDecimals = 2;
            m_MaxAverageToleranceTextBox.ShowAlternateText = false;
            m_MaxAverageToleranceTextBox.ShowTrailingZeros = false;
            m_MaxAverageToleranceTextBox.StatusProvider = null;
            m_MaxAverageToleranceTextBox.StatusWarningMessage = "";
            m_MaxAverageToleranceTextBox.UseEqualToComparision = true;
            m_MaxAverageToleranceTextBox.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(m_MaxAverageToleranceTextBox_ValueChanged);
            // 
            // m_OkButton
            // 
            resources.ApplyResources(m_OkButton, "m_OkButton");
            m_OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            m_OkButton.Name = "m_OkButton";
            m_OkButton.UseVisualStyleBackColor = true;
            m_OkButton.Click += new System.EventHandler(m_OkButton_Click);
            // 
            // m_CancelButton
            // 
            resources.ApplyResources(m_CancelButton, "m_CancelButton");
            m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_CancelButton.Name = "m_CancelButton";
            m_CancelButton.UseVisualStyleBackColor = true;
            // 
            // m_SaveButton
            // 
            resources.ApplyResources(m_SaveButton, "m_SaveButton");
            m_SaveButton.Name = "m_SaveButton";
            m_SaveButton.UseVisualStyleBackColor = true;
            m_SaveButton.Click += new System.EventHandler(m_SaveButton_Click);
            // 
            // m_DeleteButton
            // 
            resources.ApplyResources(m_DeleteButton, "m_DeleteButton");
            m_DeleteButton.Name = "m_DeleteButton";
            m_DeleteButton.UseVisualStyleBackColor = true;
            m_DeleteButton.Click += new System.EventHandler(m_DeleteButton_Click);
            // 
            // ManageFinishedPavementStandardSettings
            // 
            AcceptButton = m_OkButton;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = m_CancelButton;
            Controls.Add(m_OkButton);
            Controls.Add(m_CancelButton);
            Controls.Add(groupBox1);
            Controls.Add(label1);
            Controls.Add(m_SaveButton);
            Controls.Add(m_DeleteButton);
            Controls.Add(m_SettingNameList);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ManageFinishedPavementStandardSettings";
            ShowIcon = false;
            ShowInTaskbar = false;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Disposes the component container, which owns the status provider, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Puts keyboard focus on the list so the arrow keys move between settings immediately.
            m_SettingNameList.Focus();
        }

        /// <summary>
        /// The flag is raised only while the list is refilled, then lowered before the selection
        /// handler is invoked once explicitly, so the fields are loaded for the item that ends up
        /// selected.
        /// </summary>
        private void updateStates()
        {
            m_IgnoreChanges = true;
            fillSettingNameList();
            m_IgnoreChanges = false;
            m_SettingNameList_SelectedIndexChanged(m_SettingNameList, EventArgs.Empty);
        }

        /// <summary>
        /// Rebuilds the list items from m_TmpSettings in order, which restores the index alignment,
        /// and selects index 0 when any item exists; an empty list leaves SelectedIndex at -1.
        /// </summary>
        private void fillSettingNameList()
        {
            m_SettingNameList.Items.Clear();
            for (int i = 0; i < m_TmpSettings.Count; i++)
            {
                m_SettingNameList.Items.Add(m_TmpSettings[i].Name);
            }
            if (m_SettingNameList.Items.Count > 0)
            {
                m_SettingNameList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Resets the error marks on the name, classification and list controls and the status
        /// messages of the count and ratio boxes.
        /// </summary>
        private void clearErrors()
        {
            m_FinishedSurfaceStandardSettingsStatusProvider.SetError(m_ConstructionNameTextBox, string.Empty);
            m_FinishedSurfaceStandardSettingsStatusProvider.SetError(m_ClassificationTextBox, string.Empty);
            m_FinishedSurfaceStandardSettingsStatusProvider.SetError(m_SettingNameList, string.Empty);
            m_MinRequiredDataCountTextBox.StatusMessage = string.Empty;
            m_MaxRejectableDataRatioTextBox.StatusMessage = string.Empty;
        }

        /// <summary>
        /// Returns true and shows an error when the text in m_ConstructionNameTextBox, which edits
        /// a setting's Name, is empty or equals the Name of any other setting. The previous mark is
        /// cleared first, so a corrected name loses its error.
        /// </summary>
        private bool hasNameError()
        {
            m_FinishedSurfaceStandardSettingsStatusProvider.SetError(m_ConstructionNameTextBox, string.Empty);
            int selectedIndex = m_SettingNameList.SelectedIndex;
            string text = m_ConstructionNameTextBox.Text;
            if (string.IsNullOrEmpty(text))
            {
                m_FinishedSurfaceStandardSettingsStatusProvider.SetError(m_ConstructionNameTextBox, StrongTypedStringTable.ManageFinishedSurfaceStandardSettings_Error_EmptyName);
                return true;
            }
            // The selected index is skipped so that a setting keeps its own name without a clash.
            // With no selection (-1), no index is skipped, so any equal name counts as a
            // duplicate.
            for (int i = 0; i < m_TmpSettings.Count; i++)
            {
                if (i != selectedIndex && m_TmpSettings[i].Name == text)
                {
                    m_FinishedSurfaceStandardSettingsStatusProvider.SetError(m_ConstructionNameTextBox, StrongTypedStringTable.ManageFinishedSurfaceStandardSettings_Error_ExistsSameNameSetting);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true and marks the title box when its text is exactly empty; the title is stored
        /// as the setting's ConstructionName.
        /// </summary>
        private bool hasTitleError()
        {
            m_FinishedSurfaceStandardSettingsStatusProvider.SetError(m_PavementTitleTextBox, string.Empty);
            if (m_PavementTitleTextBox.Text == "")
            {
                m_FinishedSurfaceStandardSettingsStatusProvider.SetError(m_PavementTitleTextBox, StrongTypedStringTable.ManageFinishedSurfaceStandardSettings_Error_EmptyTitle);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Splits a name ending in "_digits" into its prefix and number. Example: "Road_3" gives
        /// validPrefix "Road_" and startNumber 3, and the result is true. For "Road" or "_3", where
        /// no character precedes the underscore, the result is false and the outputs stay empty and
        /// 0.
        /// </summary>
        private bool validatePavementName(string proposedName, out string validPrefix, out int startNumber)
        {
            validPrefix = string.Empty;
            startNumber = 0;
            if (m_DuplicatedSettingRegexp.IsMatch(proposedName))
            {
                Match match = m_DuplicatedSettingRegexp.Match(proposedName);
                // Group 0 is the whole match, so the last group is the digit capture.
                startNumber = int.Parse(match.Groups[match.Groups.Count - 1].Value);
                // Remove cuts at the start of the digits, keeping the underscore in the prefix.
                validPrefix = proposedName.Remove(match.Groups[match.Groups.Count - 1].Index);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds a copy of the selected setting, or a new default setting when nothing is selected,
        /// under a name that no existing setting uses.
        /// </summary>
        private void m_SaveButton_Click(object sender, EventArgs e)
        {
            int number = 0;
            string prefix = string.Empty;
            string newName;
            if (m_SettingNameList.SelectedIndex < 0)
            {
                prefix = StrongTypedStringTable.ManageFinishedSurfaceStandardSettings_NewSettingName;
                newName = prefix;
            }
            else
            {
                prefix = m_TmpSettings[m_SettingNameList.SelectedIndex].Name;
                newName = prefix;
                string validPrefix;
                int startNumber;
                if (validatePavementName(prefix, out validPrefix, out startNumber))
                {
                    prefix = validPrefix;
                    number = startNumber;
                    // Example: selected "Road_3" first tries "Road_4".
                    newName = string.Format("{0}{1}", prefix, ++number);
                }
            }
            // Increments until the name is free. Example: selected "Road" with no suffix has
            // prefix "Road" and number 0, so the candidates after "Road" itself are "Road1",
            // "Road2" and so on. Example: the default new name, if already taken, continues as
            // name1, name2 and so on.
            while (m_TmpSettings.FindIndex(setting => setting.Name == newName) >= 0)
            {
                newName = string.Format("{0}{1}", prefix, ++number);
            }

            PavementToleranceSetting pavementToleranceSetting;
            if (m_SettingNameList.SelectedIndex >= 0)
            {
                pavementToleranceSetting = new PavementToleranceSetting(m_TmpSettings[m_SettingNameList.SelectedIndex]);
                // A duplicate is never protected, even when its source is.
                pavementToleranceSetting.Protected = false;
            }
            else
            {
                pavementToleranceSetting = new PavementToleranceSetting();
                pavementToleranceSetting.Protected = false;
            }
            pavementToleranceSetting.Name = newName;

            // Adding to both lists at the end keeps the indexes aligned. Selecting the new item
            // loads it into the fields, and focus moves to the name box for renaming.
            m_TmpSettings.Add(pavementToleranceSetting);
            int index = m_SettingNameList.Items.Add(pavementToleranceSetting.Name);
            m_SettingNameList.SelectedIndex = index;
            m_ConstructionNameTextBox.Focus();
            Modified = true;
        }

        /// <summary>
        /// Removes the selected setting at the same index from both lists. The selection then moves
        /// to the item that slid into that index, or to the new last item when the removed one was
        /// last. An empty list keeps no selection.
        /// </summary>
        private void m_DeleteButton_Click(object sender, EventArgs e)
        {
            int selectedIndex = m_SettingNameList.SelectedIndex;
            if (selectedIndex < 0)
            {
                return;
            }
            m_TmpSettings.RemoveAt(selectedIndex);
            m_SettingNameList.Items.RemoveAt(selectedIndex);
            Modified = true;
            if (selectedIndex >= m_SettingNameList.Items.Count)
            {
                if (m_SettingNameList.Items.Count > 0)
                {
                    m_SettingNameList.SelectedIndex = m_SettingNameList.Items.Count - 1;
                }
                return;
            }
            m_SettingNameList.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Commits the name box to the selected setting's Name when it passes hasNameError; an
        /// invalid name stays marked and is not stored.
        /// </summary>
        private void m_ConstructionNameTextBox_Leave(object sender, EventArgs e)
        {
            if (m_IgnoreChanges)
            {
                return;
            }
            int selectedIndex = m_SettingNameList.SelectedIndex;
            if (selectedIndex < 0)
            {
                return;
            }
            if (hasNameError())
            {
                return;
            }
            string text = m_ConstructionNameTextBox.Text;
            if (m_TmpSettings[selectedIndex].Name != text)
            {
                // The flag guards the replacement of the list item's text; the selection handler
                // is then called explicitly to reload the fields for the renamed item.
                m_IgnoreChanges = true;
                m_TmpSettings[selectedIndex].Name = text;
                m_SettingNameList.Items[selectedIndex] = m_TmpSettings[selectedIndex].Name;
                Modified = true;
                m_IgnoreChanges = false;
                m_SettingNameList_SelectedIndexChanged(m_SettingNameList, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Commits a non-empty title to ConstructionName; an empty title is marked and not stored.
        /// </summary>
        private void m_PavementTitleTextBox_Leave(object sender, EventArgs e)
        {
            if (m_IgnoreChanges)
            {
                return;
            }
            int selectedIndex = m_SettingNameList.SelectedIndex;
            if (selectedIndex < 0)
            {
                return;
            }
            if (hasTitleError())
            {
                return;
            }
            string text = m_PavementTitleTextBox.Text;
            if (m_TmpSettings[selectedIndex].ConstructionName != text)
            {
                m_TmpSettings[selectedIndex].ConstructionName = text;
                Modified = true;
            }
        }

        /// <summary>
        /// Commits the classification text without validation, so an empty value is stored as is.
        /// </summary>
        private void m_ClassificationTextBox_Leave(object sender, EventArgs e)
        {
            if (m_IgnoreChanges)
            {
                return;
            }
            int selectedIndex = m_SettingNameList.SelectedIndex;
            if (selectedIndex < 0)
            {
                return;
            }
            string text = m_ClassificationTextBox.Text;
            if (m_TmpSettings[selectedIndex].ClassificationName != text)
            {
                m_TmpSettings[selectedIndex].ClassificationName = text;
                Modified = true;
            }
        }

        /// <summary>
        /// A checked box copies the current box value into MaxAverageTolerance and enables the box.
        /// An unchecked box stores double.MinValue in the setting and disables the box. With no
        /// selection, the box is only disabled.
        /// </summary>
        private void m_MaxAverageToleranceCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (m_IgnoreChanges)
            {
                return;
            }
            int selectedIndex = m_SettingNameList.SelectedIndex;
            if (selectedIndex < 0)
            {
                m_MaxAverageToleranceTextBox.Enabled = false;
                return;
            }
            if (m_MaxAverageToleranceCheck.Checked)
            {
                double value = m_MaxAverageToleranceTextBox.Value;
                m_TmpSettings[selectedIndex].MaxAverageTolerance = value;
                Modified = true;
                m_MaxAverageToleranceTextBox.Enabled = true;
                return;
            }
            // double.MinValue is the value stored for a tolerance that is switched off.
            m_TmpSettings[selectedIndex].MaxAverageTolerance = double.MinValue;
            Modified = true;
            m_MaxAverageToleranceTextBox.Enabled = false;
        }

        /// <summary>
        /// Writes MaxAverageTolerance only when the positive-tolerance check returns false and the
        /// value actually differs, so an unchanged value does not set Modified.
        /// </summary>
        private void m_MaxAverageToleranceTextBox_ValueChanged(object sender, EventArgs e)
        {
            if (m_IgnoreChanges)
            {
                return;
            }
            // A true result from this helper blocks the write, the same as it blocks OK.
            if (ManageFinishedSurfaceStandardSettings.ValidatePositiveTolerance(m_MaxAverageToleranceTextBox))
            {
                return;
            }
            int selectedIndex = m_SettingNameList.SelectedIndex;
            if (selectedIndex < 0)
            {
                return;
            }
            double value = m_MaxAverageToleranceTextBox.Value;
            if (m_TmpSettings[selectedIndex].MaxAverageTolerance != value)
            {
                m_TmpSettings[selectedIndex].MaxAverageTolerance = value;
                Modified = true;
            }
        }

        /// <summary>
        /// Same on/off pattern as the max-average check, applied to MinAverageTolerance.
        /// </summary>
        private void m_MinAverageToleranceCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (m_IgnoreChanges)
            {
                return;
            }
            int selectedIndex = m_SettingNameList.SelectedIndex;
            if (selectedIndex < 0)
            {
                m_MinAverageToleranceTextBox.Enabled = false;
                return;
            }
            if (m_MinAverageToleranceCheck.Checked)
            {
                double value = m_MinAverageToleranceTextBox.Value;
                m_TmpSettings[selectedIndex].MinAverageTolerance = value;
                Modified = true;
                m_MinAverageToleranceTextBox.Enabled = true;
                return;
            }
            m_TmpSettings[selectedIndex].MinAverageTolerance = double.MinValue;
            Modified = true;
            m_MinAverageToleranceTextBox.Enabled = false;
        }

        /// <summary>
        /// Same as the max-average value handler, but checked with ValidateNegativeTolerance.
        /// </summary>
        private void m_MinAverageToleranceTextBox_ValueChanged(object sender, EventArgs e)
        {
            if (m_IgnoreChanges)
            {
                return;
            }
            if (ManageFinishedSurfaceStandardSettings.ValidateNegativeTolerance(m_MinAverageToleranceTextBox))
            {
                return;
            }
            int selectedIndex = m_SettingNameList.SelectedIndex;
            if (selectedIndex < 0)
            {
                return;
            }
            double value = m_MinAverageToleranceTextBox.Value;
            if (m_TmpSettings[selectedIndex].MinAverageTolerance != value)
            {
                m_TmpSettings[selectedIndex].MinAverageTolerance = value;
                Modified = true;
            }
        }

        /// <summary>
        /// Same on/off pattern, applied to MaximumTolerance.
        /// </summary>
        private void m_MaximumToleranceCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (m_IgnoreChanges)
            {
                return;
            }
            int selectedIndex = m_SettingNameList.SelectedIndex;
            if (selectedIndex < 0)
            {
                m_MaximumToleranceTextBox.Enabled = false;
                return;
            }
            if (m_MaximumToleranceCheck.Checked)
            {
                double value = m_MaximumToleranceTextBox.Value;
                m_TmpSettings[selectedIndex].MaximumTolerance = value;
                Modified = true;
                m_MaximumToleranceTextBox.Enabled = true;
                return;
            }
            m_TmpSettings[selectedIndex].MaximumTolerance = double.MinValue;
            Modified = true;
            m_MaximumToleranceTextBox.Enabled = false;
        }

        /// <summary>
        /// Checked with ValidatePositiveTolerance, like the max-average value handler.
        /// </summary>
        private void m_MaximumToleranceTextBox_ValueChanged(object sender, EventArgs e)
        {
            if (m_IgnoreChanges)
            {
                return;
            }
            if (ManageFinishedSurfaceStandardSettings.ValidatePositiveTolerance(m_MaximumToleranceTextBox))
            {
                return;
            }
            int selectedIndex = m_SettingNameList.SelectedIndex;
            if (selectedIndex < 0)
            {
                return;
            }
            double value = m_MaximumToleranceTextBox.Value;
            if (m_TmpSettings[selectedIndex].MaximumTolerance != value)
            {
                m_TmpSettings[selectedIndex].MaximumTolerance = value;
                Modified = true;
            }
        }

        /// <summary>
        /// Same on/off pattern, applied to MinimumTolerance.
        /// </summary>
        private void m_MinimumToleranceCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (m_IgnoreChanges)
            {
                return;
            }
            int selectedIndex = m_SettingNameList.SelectedIndex;
            if (selectedIndex < 0)
            {
                m_MinimumToleranceTextBox.Enabled = false;
                return;
            }
            if (m_MinimumToleranceCheck.Checked)
            {
                double value = m_MinimumToleranceTextBox.Value;
                m_TmpSettings[selectedIndex].MinimumTolerance = value;
                Modified = true;
                m_MinimumToleranceTextBox.Enabled = true;
                return;
            }
            m_TmpSettings[selectedIndex].MinimumTolerance = double.MinValue;
            Modified = true;
            m_MinimumToleranceTextBox.Enabled = false;
        }

        /// <summary>
        /// Checked with ValidateNegativeTolerance, like the min-average value handler.
        /// </summary>
        private void m_MinimumToleranceTextBox_ValueChanged(object sender, EventArgs e)
        {
            if (m_IgnoreChanges)
            {
                return;
            }
            if (ManageFinishedSurfaceStandardSettings.ValidateNegativeTolerance(m_MinimumToleranceTextBox))
            {
                return;
            }
            int selectedIndex = m_SettingNameList.SelectedIndex;
            if (selectedIndex < 0)
            {
                return;
            }
            double value = m_MinimumToleranceTextBox.Value;
            if (m_TmpSettings[selectedIndex].MinimumTolerance != value)
            {
                m_TmpSettings[selectedIndex].MinimumTolerance = value;
                Modified = true;
            }
        }

        /// <summary>
        /// Commits the count box on Leave after clearing its old status message; a true result from
        /// the range helper leaves the setting unchanged.
        /// </summary>
        private void m_MinRequiredDataCountTextBox_Leave(object sender, EventArgs e)
        {
            if (m_IgnoreChanges)
            {
                return;
            }
            m_MinRequiredDataCountTextBox.StatusMessage = string.Empty;
            if (ManageFinishedSurfaceStandardSettings.ValidatePositiveValueBetweenZeroToHundred(m_MinRequiredDataCountTextBox))
            {
                return;
            }
            int selectedIndex = m_SettingNameList.SelectedIndex;
            if (selectedIndex < 0)
            {
                return;
            }
            // The cast truncates toward zero; the box shows 0 decimals, so e.g. 12 stays 12.
            int value = (int)m_MinRequiredDataCountTextBox.Value;
            if (m_TmpSettings[selectedIndex].MinRequiredDataCount != value)
            {
                m_TmpSettings[selectedIndex].MinRequiredDataCount = value;
                Modified = true;
            }
        }

        /// <summary>
        /// The box shows a percentage, while the setting stores a fraction.
        /// </summary>
        private void m_MaxRejectableDataRatioTextBox_Leave(object sender, EventArgs e)
        {
            if (m_IgnoreChanges)
            {
                return;
            }
            m_MaxRejectableDataRatioTextBox.StatusMessage = string.Empty;
            if (ManageFinishedSurfaceStandardSettings.ValidatePositiveValueBetweenZeroToHundred(m_MaxRejectableDataRatioTextBox))
            {
                return;
            }
            int selectedIndex = m_SettingNameList.SelectedIndex;
            if (selectedIndex < 0)
            {
                return;
            }
            // Example: 25 in the box is stored as 0.25.
            double value = m_MaxRejectableDataRatioTextBox.Value * 0.01;
            if (m_TmpSettings[selectedIndex].MaxRejectableDataRatio != value)
            {
                m_TmpSettings[selectedIndex].MaxRejectableDataRatio = value;
                Modified = true;
            }
        }

        /// <summary>
        /// Validates in a fixed order and stops at the first failure. On success it replaces the
        /// caller's list contents with new objects built from the working list.
        /// </summary>
        private void m_OkButton_Click(object sender, EventArgs e)
        {
            // Moving focus raises Leave on the box being edited, so its pending value is committed
            // before validation.
            m_OkButton.Focus();
            if (hasNameError()
                || hasTitleError()
                || ManageFinishedSurfaceStandardSettings.ValidatePositiveTolerance(m_MaxAverageToleranceTextBox)
                || ManageFinishedSurfaceStandardSettings.ValidateNegativeTolerance(m_MinAverageToleranceTextBox)
                || ManageFinishedSurfaceStandardSettings.ValidatePositiveTolerance(m_MaximumToleranceTextBox)
                || ManageFinishedSurfaceStandardSettings.ValidateNegativeTolerance(m_MinimumToleranceTextBox)
                || ManageFinishedSurfaceStandardSettings.ValidatePositiveValueBetweenZeroToHundred(m_MinRequiredDataCountTextBox)
                || ManageFinishedSurfaceStandardSettings.ValidatePositiveValueBetweenZeroToHundred(m_MaxRejectableDataRatioTextBox)
                || ManageFinishedSurfaceStandardSettings.ValidateListCount(m_SettingNameList, m_FinishedSurfaceStandardSettingsStatusProvider))
            {
                // DialogResult.None cancels the OK result the button set, keeping the dialog open
                // with the error shown.
                DialogResult = DialogResult.None;
                return;
            }
            // The caller's list is cleared in place rather than replaced, so deleted settings
            // disappear from it too.
            m_Settings.Clear();
            for (int i = 0; i < m_TmpSettings.Count; i++)
            {
                PavementToleranceSetting pavementToleranceSetting = new PavementToleranceSetting(m_TmpSettings[i]);
                pavementToleranceSetting.Protected = m_TmpSettings[i].Protected;
                m_Settings.Add(pavementToleranceSetting);
            }
        }
    }
}
