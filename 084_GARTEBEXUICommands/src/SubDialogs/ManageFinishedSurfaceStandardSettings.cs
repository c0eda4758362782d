/*
 * A modal WinForms dialog for editing a list of finished-surface standard settings and the
 * work-type items they refer to. The constructor copies the caller's settings and items into
 * private lists, then fills the standard list box and the work-type combo box from them. Each edit
 * handler writes its control's value straight into the setting selected in the list, and the bool
 * flag suppresses those handlers while the code itself changes controls. The OK button runs every
 * check in order and, if none fails, hands both lists to
 * FinishedSurfaceReportSettings.SerializeSettings.
 */
#pragma warning disable SA1652 // Enable XML documentation output
#pragma warning disable SA1623 // The property's documentation summary text should begin with: `Gets or sets`
#pragma warning disable SA1604 // Element documentation should have summary
#pragma warning disable SA1402 // File may only contain a single type
#pragma warning disable SA1600 // Elements should be documented
#pragma warning disable SA1311 // LocalVariable naming style
namespace GARTEBEX.UI.Commands.SubDialogs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using GARTEBEX.UI.Commands.ClientSupport;
    using GARTEBEX.ViewModel.Helpers;
    using Brimeto.Sdk.UI;
    using Brimeto.Vce.Data.Construction.Settings;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.UIManager;
    using GARTEBEX.ViewModel.Interfaces;

    public partial class ManageFinishedSurfaceStandardSettings : Form
    {
        /// <summary>
        /// Matches a run of digits after a final underscore at the end of a name. Group 1 holds the
        /// digits, which the add button uses to number copies.
        /// </summary>
        private static readonly Regex _regex = new Regex("_([0-9]+)$");

        /// <summary>
        /// Text of the extra combo entry that opens the work-type dialog. It is added as a plain
        /// string, not an EarthworkItem, which is how the combo handlers tell it apart from real
        /// items.
        /// </summary>
        private readonly string _earthworkItemFormatName = StrongTypedStringTable.FinishedSurfaceReportCmdUI_EditStandardName;
        private IContainer _components;
        private StatusProvider _statusProvider;
        private Label _standardsLabel;
        private ListBox _standardList;
        private Button _okButton;
        private Button _cancelButton;
        private GroupBox _settingGroupBox;
        private Label _reportTitleLabel;
        private TextBox _reportTitleEdit;
        private Label _standardNameLabel;
        private TextBox _standardNameEdit;
        private Label _workTypeLabel;
        private ComboBox _workTypeComboBox;
        private CheckBox _boundaryCheckBox;
        private CheckBox _maximumToleranceOffCheckBox;
        private NumericEdit _maximumToleranceEdit;
        private CheckBox _minimumToleranceOffCheckBox;
        private NumericEdit _minimumToleranceEdit;
        private Label _minimumRequiredPointDataPercentageLabel;
        private NumericEdit _minimumRequiredDataPercentageEdit;
        private Label _maximumRejectableDataRatioLabel;
        private NumericEdit _maximumRejectableDataRatioEdit;
        private CheckBox _averageToleranceMaxCheckBox;
        private NumericEdit _averageToleranceMinEdit;
        private CheckBox _averageToleranceMinCheckBox;
        private RadioButton _averageToleranceSlopeRadioButton;
        private RadioButton _averageToleranceAbsoluteRadioButton;
        private NumericEdit _averageToleranceMaxEdit;
        private Button _addButton;
        private Button _deleteButton;

        /// <summary>
        /// The setting being edited, kept equal to the list box's selected item. It is null when
        /// the list is empty or nothing is selected, and most handlers then do nothing.
        /// </summary>
        private StandardSetting _standardSetting;
        /// <summary>
        /// Set while the code itself changes controls so that the change handlers return early and
        /// do not write back into the setting. It is a plain bool, not a counter, so a nested
        /// method that clears it also ends the guard for its caller.
        /// </summary>
        private bool _implementEvent;

        /// <summary>
        /// Working copies shown in the list box, kept in the same order as its items. Delete and
        /// the name check rely on an index in one meaning the same entry in the other.
        /// </summary>
        private List<StandardSetting> _standardSettings;
        /// <summary>
        /// Work-type items offered in the combo box. The work-type dialog replaces this list when
        /// it closes with OK.
        /// </summary>
        private List<EarthworkItem> _earthworkItems;

        /// <summary>
        /// Builds only the controls and leaves both lists null; only the other constructor fills
        /// them.
        /// </summary>
        public ManageFinishedSurfaceStandardSettings()
        {
            this.InitializeComponent();
        }

        public ManageFinishedSurfaceStandardSettings(IEnumerable<StandardSetting> settings, IEnumerable<IEarthworkItem> earthworkItem)
        {
            this.InitializeComponent();

            // Each setting is rebuilt through the StandardSetting constructor that takes a
            // setting, and Protected is set again from the source, so the dialog edits its own
            // objects.
            this._standardSettings = (from x
                in settings
                let s = new StandardSetting(x)
                {
                    Protected = (x.Protected)
                }
                select s).ToList();

            // Each item is turned into a new EarthworkItem with only these four values copied, so
            // the combo holds objects this dialog owns.
            this._earthworkItems = (from x in earthworkItem
                select new EarthworkItem
                {
                    Name = x.Name,
                    Worktype = x.Worktype,
                    Type = x.Type,
                    Protected = x.Protected,
                }).ToList();

            // Fills the list box and combo and selects the first setting, so the controls show it
            // as soon as the form opens.
            this.UpdateList();
        }

        public string SelectedName
        {
            // Returns the empty string, never null, when no setting is selected.
            get => this._standardSetting?.ToString() ?? string.Empty;

            // Selects the first list entry whose Name equals the value with an ordinal,
            // case-sensitive comparison. If none matches, the current selection and the edit
            // controls stay as they were.
            set
            {
                this._implementEvent = true;
                foreach (var standardSetting in this._standardList.Items)
                {
                    if (!(standardSetting is StandardSetting setting))
                    {
                        continue;
                    }

                    if (!string.Equals(setting.Name, value))
                    {
                        continue;
                    }

                    this._standardList.SelectedItem = standardSetting;
                    this._standardSetting = setting;
                    this.UpdateSettingEditControl(this._standardSetting);
                    break;
                }

                this._implementEvent = false;
            }
        }

        public StandardSetting SelectedItem
        {
            get => this._standardSetting;

            // Matches by reference, so the value must be one of this dialog's own copies. A
            // setting from the collection passed to the constructor never matches, and then
            // nothing changes.
            set
            {
                this._implementEvent = true;
                foreach (var standardSetting in this._standardList.Items)
                {
                    if (!(standardSetting is StandardSetting setting))
                    {
                        continue;
                    }

                    if (!ReferenceEquals(setting, value))
                    {
                        continue;
                    }

                    this._standardList.SelectedItem = standardSetting;
                    this._standardSetting = setting;
                    this.UpdateSettingEditControl(this._standardSetting);
                    break;
                }

                this._implementEvent = false;
            }
        }

        /// <summary>
        /// Creates and lays out every control and attaches the event handlers. Text, sizes and
        /// positions come from the form's resources. Only the two percentage edits report errors
        /// through the status provider, and only the minimum-data edit rejects an empty string.
        /// </summary>
        private void InitializeComponent()
        {
            this._components = new Container();
            var resources = new ComponentResourceManager(typeof(ManageFinishedSurfaceStandardSettings));
            this._standardsLabel = new Label();
            this._standardList = new ListBox();
            this._settingGroupBox = new GroupBox();
            this._averageToleranceSlopeRadioButton = new RadioButton();
            this._averageToleranceAbsoluteRadioButton = new RadioButton();
            this._averageToleranceMaxCheckBox = new CheckBox();
            this._averageToleranceMinEdit = new NumericEdit();
            this._averageToleranceMinCheckBox = new CheckBox();
            this._averageToleranceMaxEdit = new NumericEdit();
            this._workTypeComboBox = new ComboBox();
            this._workTypeLabel = new Label();
            this._minimumToleranceOffCheckBox = new CheckBox();
            this._maximumToleranceOffCheckBox = new CheckBox();
            this._standardNameEdit = new TextBox();
            this._standardNameLabel = new Label();
            this._reportTitleEdit = new TextBox();
            this._reportTitleLabel = new Label();
            this._boundaryCheckBox = new CheckBox();
            this._maximumRejectableDataRatioEdit = new NumericEdit();
            this._statusProvider = new StatusProvider(this._components);
            this._maximumRejectableDataRatioLabel = new Label();
            this._minimumRequiredDataPercentageEdit = new NumericEdit();
            this._minimumRequiredPointDataPercentageLabel = new Label();
            this._minimumToleranceEdit = new NumericEdit();
            this._maximumToleranceEdit = new NumericEdit();
            this._okButton = new Button();
            this._cancelButton = new Button();
            this._addButton = new Button();
            this._deleteButton = new Button();
            this._settingGroupBox.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this._standardsLabel, "_standardsLabel");
            this._standardsLabel.Name = "_standardsLabel";
            this._standardList.FormattingEnabled = true;
            resources.ApplyResources(this._standardList, "_standardList");
            this._standardList.Name = "_standardList";
            this._standardList.SelectedIndexChanged += this.OnSelectedIndexChangedStandardList;
            resources.ApplyResources(this._settingGroupBox, "_settingGroupBox");
            this._settingGroupBox.Controls.Add(this._averageToleranceSlopeRadioButton);
            this._settingGroupBox.Controls.Add(this._averageToleranceAbsoluteRadioButton);
            this._settingGroupBox.Controls.Add(this._averageToleranceMaxCheckBox);
            this._settingGroupBox.Controls.Add(this._averageToleranceMinEdit);
            this._settingGroupBox.Controls.Add(this._averageToleranceMinCheckBox);
            this._settingGroupBox.Controls.Add(this._averageToleranceMaxEdit);
            this._settingGroupBox.Controls.Add(this._workTypeComboBox);
            this._settingGroupBox.Controls.Add(this._workTypeLabel);
            this._settingGroupBox.Controls.Add(this._minimumToleranceOffCheckBox);
            this._settingGroupBox.Controls.Add(this._maximumToleranceOffCheckBox);
            this._settingGroupBox.Controls.Add(this._standardNameEdit);
            this._settingGroupBox.Controls.Add(this._standardNameLabel);
            this._settingGroupBox.Controls.Add(this._reportTitleEdit);
            this._settingGroupBox.Controls.Add(this._reportTitleLabel);
            this._settingGroupBox.Controls.Add(this._boundaryCheckBox);
            this._settingGroupBox.Controls.Add(this._maximumRejectableDataRatioEdit);
            this._settingGroupBox.Controls.Add(this._maximumRejectableDataRatioLabel);
            this._settingGroupBox.Controls.Add(this._minimumRequiredDataPercentageEdit);
            this._settingGroupBox.Controls.Add(this._minimumRequiredPointDataPercentageLabel);
            this._settingGroupBox.Controls.Add(this._minimumToleranceEdit);
            this._settingGroupBox.Controls.Add(this._maximumToleranceEdit);
            this._settingGroupBox.Name = "_settingGroupBox";
            this._settingGroupBox.TabStop = false;

            resources.ApplyResources(this._averageToleranceSlopeRadioButton, "_averageToleranceSlopeRadioButton");
            this._averageToleranceSlopeRadioButton.Name = "_averageToleranceSlopeRadioButton";
            this._averageToleranceSlopeRadioButton.TabStop = true;
            this._averageToleranceSlopeRadioButton.UseVisualStyleBackColor = true;
            this._averageToleranceSlopeRadioButton.CheckedChanged += this.OnCheckedChangedToleranceSlopeRadioButton;

            resources.ApplyResources(this._averageToleranceAbsoluteRadioButton, "_averageToleranceAbsoluteRadioButton");
            this._averageToleranceAbsoluteRadioButton.Name = "_averageToleranceAbsoluteRadioButton";
            this._averageToleranceAbsoluteRadioButton.TabStop = true;
            this._averageToleranceAbsoluteRadioButton.UseVisualStyleBackColor = true;
            this._averageToleranceAbsoluteRadioButton.CheckedChanged += this.OnCheckedChangedToleranceAbsoluteRadioButton;

            resources.ApplyResources(this._averageToleranceMaxCheckBox, "_averageToleranceMaxCheckBox");
            this._averageToleranceMaxCheckBox.Name = "_averageToleranceMaxCheckBox";
            this._averageToleranceMaxCheckBox.UseVisualStyleBackColor = true;
            this._averageToleranceMaxCheckBox.CheckedChanged += this.OnCheckedChangedMaxAverageToleranceCheckBox;

            this._averageToleranceMinEdit.AllowEmptyString = true;
            this._averageToleranceMinEdit.AlternateText = "";
            this._averageToleranceMinEdit.AlternateValue = 0.0D;
            resources.ApplyResources(this._averageToleranceMinEdit, "_averageToleranceMinEdit");
            this._averageToleranceMinEdit.InputMethod = InputMethod.Value;
            this._averageToleranceMinEdit.MaxValue = 0D;
            this._averageToleranceMinEdit.MinValue = 0D;
            this._averageToleranceMinEdit.Name = "_averageToleranceMinEdit";
            this._averageToleranceMinEdit.NumberOfDecimals = 2;
            this._averageToleranceMinEdit.ShowAlternateText = false;
            this._averageToleranceMinEdit.ShowTrailingZeros = false;
            this._averageToleranceMinEdit.StatusProvider = null;
            this._averageToleranceMinEdit.StatusWarningMessage = "";
            this._averageToleranceMinEdit.UseEqualToComparision = true;
            this._averageToleranceMinEdit.ValueChanged += this.OnValueChangedMinAverageToleranceEdit;

            resources.ApplyResources(this._averageToleranceMinCheckBox, "_averageToleranceMinCheckBox");
            this._averageToleranceMinCheckBox.Name = "_averageToleranceMinCheckBox";
            this._averageToleranceMinCheckBox.UseVisualStyleBackColor = true;
            this._averageToleranceMinCheckBox.CheckedChanged += this.OnCheckedChangedMinAverageToleranceCheckBox;

            this._averageToleranceMaxEdit.AllowEmptyString = true;
            this._averageToleranceMaxEdit.AlternateText = "";
            this._averageToleranceMaxEdit.AlternateValue = 0.0D;
            resources.ApplyResources(this._averageToleranceMaxEdit, "_averageToleranceMaxEdit");
            this._averageToleranceMaxEdit.InputMethod = InputMethod.Value;
            this._averageToleranceMaxEdit.MaxValue = 0D;
            this._averageToleranceMaxEdit.MinValue = 0D;
            this._averageToleranceMaxEdit.Name = "_averageToleranceMaxEdit";
            this._averageToleranceMaxEdit.NumberOfDecimals = 2;
            this._averageToleranceMaxEdit.ShowAlternateText = false;
            this._averageToleranceMaxEdit.ShowTrailingZeros = false;
            this._averageToleranceMaxEdit.StatusProvider = null;
            this._averageToleranceMaxEdit.StatusWarningMessage = "";
            this._averageToleranceMaxEdit.UseEqualToComparision = true;
            this._averageToleranceMaxEdit.ValueChanged += this.OnValueChangedMaxAverageToleranceEdit;

            resources.ApplyResources(this._workTypeComboBox, "_workTypeComboBox");
            this._workTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this._workTypeComboBox.FormattingEnabled = true;
            this._workTypeComboBox.Name = "_workTypeComboBox";
            this._workTypeComboBox.DropDown += this.OnDropDownWorkTypeComboBox;
            this._workTypeComboBox.SelectedIndexChanged += this.OnSelectedIndexChangedWorkTypeComboBox;
            this._workTypeComboBox.DropDownClosed += this.OnDropDownClosedWorkTypeComboBox;

            resources.ApplyResources(this._workTypeLabel, "_workTypeLabel");
            this._workTypeLabel.Name = "_workTypeLabel";

            resources.ApplyResources(this._minimumToleranceOffCheckBox, "_minimumToleranceOffCheckBox");
            this._minimumToleranceOffCheckBox.Name = "_minimumToleranceOffCheckBox";
            this._minimumToleranceOffCheckBox.UseVisualStyleBackColor = true;
            this._minimumToleranceOffCheckBox.CheckedChanged += this.OnCheckedChangedMinimumToleranceOffCheckBox;

            resources.ApplyResources(this._maximumToleranceOffCheckBox, "_maximumToleranceOffCheckBox");
            this._maximumToleranceOffCheckBox.Name = "_maximumToleranceOffCheckBox";
            this._maximumToleranceOffCheckBox.UseVisualStyleBackColor = true;
            this._maximumToleranceOffCheckBox.CheckedChanged += this.OnCheckedChangedMaximumToleranceOffCheckBox;

            resources.ApplyResources(this._standardNameEdit, "_standardNameEdit");
            this._standardNameEdit.Name = "_standardNameEdit";
            this._standardNameEdit.Leave += this.OnLeaveStandardNameEdit;

            resources.ApplyResources(this._standardNameLabel, "_standardNameLabel");
            this._standardNameLabel.Name = "_standardNameLabel";
            resources.ApplyResources(this._reportTitleEdit, "_reportTitleEdit");
            this._reportTitleEdit.Name = "_reportTitleEdit";
            this._reportTitleEdit.Leave += this.OnLeaveReportTitleEdit;

            resources.ApplyResources(this._reportTitleLabel, "_reportTitleLabel");
            this._reportTitleLabel.Name = "_reportTitleLabel";

            resources.ApplyResources(this._boundaryCheckBox, "_boundaryCheckBox");
            this._boundaryCheckBox.Name = "_boundaryCheckBox";
            this._boundaryCheckBox.UseVisualStyleBackColor = true;
            this._boundaryCheckBox.CheckedChanged += this.OnCheckedChangedBoundaryCheckBox;

            this._maximumRejectableDataRatioEdit.AllowEmptyString = true;
            this._maximumRejectableDataRatioEdit.AlternateText = "";
            this._maximumRejectableDataRatioEdit.AlternateValue = 0.0D;
            resources.ApplyResources(this._maximumRejectableDataRatioEdit, "_maximumRejectableDataRatioEdit");
            this._maximumRejectableDataRatioEdit.InputMethod = InputMethod.Value;
            this._maximumRejectableDataRatioEdit.MaxValue = 0D;
            this._maximumRejectableDataRatioEdit.MinValue = 0D;
            this._maximumRejectableDataRatioEdit.Name = "_maximumRejectableDataRatioEdit";
            this._maximumRejectableDataRatioEdit.NumberOfDecimals = 2;
            this._maximumRejectableDataRatioEdit.ShowAlternateText = false;
            this._maximumRejectableDataRatioEdit.ShowTrailingZeros = false;
            this._maximumRejectableDataRatioEdit.StatusProvider = this._statusProvider;
            this._maximumRejectableDataRatioEdit.StatusWarningMessage = "";
            this._maximumRejectableDataRatioEdit.UseEqualToComparision = true;
            this._maximumRejectableDataRatioEdit.Leave += this.OnLeaveMaximumRejectableDataRatioEdit;
            resources.ApplyResources(this._maximumRejectableDataRatioLabel, "_maximumRejectableDataRatioLabel");
            this._maximumRejectableDataRatioLabel.Name = "_maximumRejectableDataRatioLabel";

            this._minimumRequiredDataPercentageEdit.AllowEmptyString = false;
            this._minimumRequiredDataPercentageEdit.AlternateText = "";
            this._minimumRequiredDataPercentageEdit.AlternateValue = 0.0D;
            resources.ApplyResources(this._minimumRequiredDataPercentageEdit, "_minimumRequiredDataPercentageEdit");
            this._minimumRequiredDataPercentageEdit.InputMethod = InputMethod.Value;
            this._minimumRequiredDataPercentageEdit.MaxValue = 0D;
            this._minimumRequiredDataPercentageEdit.MinValue = 0D;
            this._minimumRequiredDataPercentageEdit.Name = "_minimumRequiredDataPercentageEdit";
            this._minimumRequiredDataPercentageEdit.NumberOfDecimals = 0;
            this._minimumRequiredDataPercentageEdit.ShowAlternateText = false;
            this._minimumRequiredDataPercentageEdit.ShowTrailingZeros = false;
            this._minimumRequiredDataPercentageEdit.StatusProvider = this._statusProvider;
            this._minimumRequiredDataPercentageEdit.StatusWarningMessage = "";
            this._minimumRequiredDataPercentageEdit.UseEqualToComparision = true;
            this._minimumRequiredDataPercentageEdit.Leave += this.OnLeaveMinimumRequiredDataPercentageEdit;
            resources.ApplyResources(this._minimumRequiredPointDataPercentageLabel, "_minimumRequiredPointDataPercentageLabel");
            this._minimumRequiredPointDataPercentageLabel.Name = "_minimumRequiredPointDataPercentageLabel";

            this._minimumToleranceEdit.AllowEmptyString = true;
            this._minimumToleranceEdit.AlternateText = "";
            this._minimumToleranceEdit.AlternateValue = 0.0D;
            resources.ApplyResources(this._minimumToleranceEdit, "_minimumToleranceEdit");
            this._minimumToleranceEdit.InputMethod = InputMethod.Value;
            this._minimumToleranceEdit.MaxValue = 0D;
            this._minimumToleranceEdit.MinValue = 0D;
            this._minimumToleranceEdit.Name = "_minimumToleranceEdit";
            this._minimumToleranceEdit.NumberOfDecimals = 2;
            this._minimumToleranceEdit.ShowAlternateText = false;
            this._minimumToleranceEdit.ShowTrailingZeros = false;
            this._minimumToleranceEdit.StatusProvider = null;
            this._minimumToleranceEdit.StatusWarningMessage = "";
            this._minimumToleranceEdit.UseEqualToComparision = true;
            this._minimumToleranceEdit.ValueChanged += this.OnValueChangedMinimumToleranceEdit;

            this._maximumToleranceEdit.AllowEmptyString = true;
            this._maximumToleranceEdit.AlternateText = "";
            this._maximumToleranceEdit.AlternateValue = 0.0D;
            resources.ApplyResources(this._maximumToleranceEdit, "_maximumToleranceEdit");
            this._maximumToleranceEdit.InputMethod = InputMethod.Value;
            this._maximumToleranceEdit.MaxValue = 0D;
            this._maximumToleranceEdit.MinValue = 0D;
            this._maximumToleranceEdit.Name = "_maximumToleranceEdit";
            this._maximumToleranceEdit.NumberOfDecimals = 2;
            this._maximumToleranceEdit.ShowAlternateText = false;
            this._maximumToleranceEdit.ShowTrailingZeros = false;
            this._maximumToleranceEdit.StatusProvider = null;
            this._maximumToleranceEdit.StatusWarningMessage = "";
            this._maximumToleranceEdit.UseEqualToComparision = true;
            this._maximumToleranceEdit.ValueChanged += this.OnValueChangedMaximumToleranceEdit;

            this._okButton.DialogResult = DialogResult.OK;
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.Name = "_okButton";
            this._okButton.UseVisualStyleBackColor = true;
            this._okButton.Click += this.OnClickOkButton;

            this._cancelButton.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.UseVisualStyleBackColor = true;

            resources.ApplyResources(this._addButton, "_addButton");
            this._addButton.Name = "_addButton";
            this._addButton.UseVisualStyleBackColor = true;
            this._addButton.Click += this.OnClickAddButton;

            resources.ApplyResources(this._deleteButton, "_deleteButton");
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.UseVisualStyleBackColor = true;
            this._deleteButton.Click += this.OnClickDeleteButton;

            this.AcceptButton = this._okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._deleteButton);
            this.Controls.Add(this._addButton);
            this.Controls.Add(this._settingGroupBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageFinishedSurfaceStandardSettings";
            this.CancelButton = this._cancelButton;
            this.Controls.Add(this._standardList);
            this.Controls.Add(this._standardsLabel);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this._settingGroupBox.ResumeLayout(false);
            this._settingGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Refreshes all controls from the lists. UpdateFormControl clears the guard flag on its
        /// way out, so UpdateWorkType runs with the flag cleared, and the last call runs after
        /// both.
        /// </summary>
        private void UpdateList()
        {
            this._implementEvent = true;
            this.UpdateFormControl();
            this.UpdateWorkType();
            this.UpdateSettingEditControl(this._standardSetting);
            this._implementEvent = false;
        }

        /// <summary>
        /// Rebuilds the combo from the item list and keeps the previous index if it is still in
        /// range; otherwise it selects the first item. For example, index 4 with only three items
        /// falls back to 0. Clearing the items also drops the string entry that opens the work-type
        /// dialog.
        /// </summary>
        private void UpdateWorkType()
        {
            var earthworkItem = this._workTypeComboBox.SelectedIndex;

            this._workTypeComboBox.Items.Clear();
            this._workTypeComboBox.Items.AddRange(this._earthworkItems.ToArray());
            if (earthworkItem >= 0 && earthworkItem < this._earthworkItems.Count)
            {
                this._workTypeComboBox.SelectedIndex = earthworkItem;
            }
            else
            {
                this._workTypeComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Selects the combo item whose Name equals the given item's Name. A null argument matches
        /// nothing, and if nothing matches the selection is left unchanged.
        /// </summary>
        private void UpdateEarthworkItem(IEarthworkItem setting)
        {
            foreach (var item in this._workTypeComboBox.Items)
            {
                if (!(item is IEarthworkItem earthworkItem))
                {
                    continue;
                }

                if (!earthworkItem.Name.Equals(setting?.Name))
                {
                    continue;
                }

                this._workTypeComboBox.SelectedItem = item;
                return;
            }
        }

        /// <summary>
        /// Reloads the list box from the settings list and selects the first entry, which also
        /// resets the current setting to that entry or to null when the list is empty.
        /// </summary>
        private void UpdateFormControl()
        {
            this._implementEvent = true;
            this._standardList.Items.Clear();
            this._standardList.Items.AddRange(this._standardSettings.ToArray());
            if (this._standardList.Items.Count > 0)
            {
                this._standardList.SelectedIndex = 0;
            }

            this._standardSetting = this._standardList.SelectedItem as StandardSetting;
            this._implementEvent = false;
        }

        /// <summary>
        /// Clears every error shown by the validators, called when the user picks another setting
        /// so that old messages do not stick to new values.
        /// </summary>
        private void ClearError()
        {
            this._statusProvider.SetError(this._standardNameEdit, string.Empty);
            this._statusProvider.SetError(this._standardList, string.Empty);
            this._statusProvider.SetError(this._reportTitleEdit, string.Empty);
            this._minimumRequiredDataPercentageEdit.StatusMessage = string.Empty;
            this._maximumRejectableDataRatioEdit.StatusMessage = string.Empty;
        }

        /// <summary>
        /// Returns true when the name is invalid, which is the convention every validator here
        /// follows. A name is rejected when it is empty or equals the Name of any other setting.
        /// The entry at the selected list index is skipped, so keeping a setting's own name passes.
        /// </summary>
        private bool ValidateStandardName()
        {
            this._statusProvider.SetError(this._standardNameEdit, string.Empty);
            var num = this._standardList.SelectedIndex;
            var editString = this._standardNameEdit.Text;
            if (editString.Equals(string.Empty))
            {
                this._statusProvider.SetError(this._standardNameEdit, StrongTypedStringTable.ManageFinishedSurfaceStandardSettings_Error_EmptyName);
                return true;
            }

            for (var index = 0; index < this._standardSettings.Count; index++)
            {
                if (index == num)
                {
                    continue;
                }

                if (this._standardSettings[index].Name != editString)
                {
                    continue;
                }

                this._statusProvider.SetError(this._standardNameEdit, StrongTypedStringTable.ManageFinishedSurfaceStandardSettings_Error_ExistsSameNameSetting);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true and shows an error only when the title text is empty; whitespace counts as
        /// a title.
        /// </summary>
        private bool ValidateReportTitleEdit()
        {
            this._statusProvider.SetError(this._reportTitleEdit, string.Empty);
            if (this._reportTitleEdit.Text == string.Empty)
            {
                this._statusProvider.SetError(this._reportTitleEdit, StrongTypedStringTable.ManageFinishedSurfaceStandardSettings_Error_EmptyTitle);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Corrects a negative value to its absolute value, so -0.5 becomes 0.5. It returns false
        /// in every case, so in OK's chain it only fixes signs and never stops the chain.
        /// </summary>
        internal static bool ValidatePositiveTolerance(NumericEdit numericEdit)
        {
            var toleranceValue = numericEdit.Value;
            if (toleranceValue < 0.0D)
            {
                numericEdit.Value = Math.Abs(toleranceValue);
            }
            return false;
        }

        /// <summary>
        /// Mirror of the positive check: a positive value becomes negative, so 0.3 becomes -0.3. It
        /// too returns false in every case.
        /// </summary>
        internal static bool ValidateNegativeTolerance(NumericEdit numericEdit)
        {
            var toleranceValue = numericEdit.Value;
            if (toleranceValue > 0.0D)
            {
                numericEdit.Value = -Math.Abs(toleranceValue);
            }
            return false;
        }

        /// <summary>
        /// Fails only on NaN, with a status message. Any other value is clamped into 0 to 100, so
        /// 120 becomes 100 and -5 becomes 0, and the check passes.
        /// </summary>
        internal static bool ValidatePositiveValueBetweenZeroToHundred(NumericEdit numericEdit)
        {
            if (double.IsNaN(numericEdit.Value))
            {
                numericEdit.StatusMessage = StrongTypedStringTable.ManageFinishedSurfaceStandardSettings_Error_InvalidValue;
                return true;
            }

            if (numericEdit.Value < 0.0D)
            {
                numericEdit.Value = 0.0D;
            }
            else if (numericEdit.Value > 100.0D)
            {
                numericEdit.Value = 100.0D;
            }

            return false;
        }

        /// <summary>
        /// Fails when the list has no entries, so OK cannot save an empty set of standards.
        /// </summary>
        internal static bool ValidateListCount(ListBox listBox, StatusProvider statusProvider)
        {
            statusProvider.SetError(listBox, string.Empty);

            if (listBox.Items.Count == 0)
            {
                statusProvider.SetError(listBox, StrongTypedStringTable.ManageFinishedSurfaceStandardSettings_Error_EmptyList);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Disposing the container also disposes the status provider registered with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this._components != null)
            {
                this._components.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Puts the focus on the list so the user starts by choosing a standard.
            this._standardList.Focus();
        }

        /// <summary>
        /// Runs only for a selection the user makes. The guard is raised while the edit controls
        /// are refilled so their change handlers do not copy the old values into the newly selected
        /// setting.
        /// </summary>
        private void OnSelectedIndexChangedStandardList(object sender, EventArgs e)
        {
            if (this._implementEvent)
            {
                return;
            }

            this._standardSetting = this._standardList.SelectedItem as StandardSetting;

            this._implementEvent = true;
            this.UpdateSettingEditControl(this._standardSetting);
            this._implementEvent = false;
            this.ClearError();
        }

        /// <summary>
        /// Splits a name that ends in an underscore and digits into the text before the digits and
        /// the number. For other names it returns false with an empty name and 0. A digit run
        /// beyond the int range makes int.Parse throw.
        /// </summary>
        private bool ValidateReportTileValue(string text, out string name, out int initialValue)
        {
            name = string.Empty;
            initialValue = 0;

            if (!_regex.IsMatch(text))
            {
                return false;
            }

            var matcher = _regex.Match(text);
            name = text.Remove(matcher.Groups[1].Index);
            initialValue = int.Parse(matcher.Groups[1].Value);
            return true;
        }

        /// <summary>
        /// Adds a copy of the selected setting, or a default setting when none is selected. The
        /// guard stays raised throughout, so selecting the new entry does not fire the list
        /// handler.
        /// </summary>
        private void OnClickAddButton(object sender, EventArgs e)
        {
            var initialIndex = 0;
            string baseName;
            string newName;

            this._implementEvent = true;
            if (this._standardSetting != null)
            {
                baseName = this._standardSetting.Name;
                newName = baseName;
                // Only when the name ends in a numbered suffix do the base and counter come from
                // that suffix. Otherwise the copy starts with the same name and the loop below
                // numbers it.
                if (this.ValidateReportTileValue(baseName, out var name, out var number))
                {
                    baseName = name;
                    initialIndex = number;
                    newName = string.Format("{0}_{1}", baseName, ++initialIndex);
                }
            }
            else
            {
                baseName = StrongTypedStringTable.ManageFinishedSurfaceStandardSettings_NewSettingName;
                newName = baseName;
            }

            // Raises the number until the name is unused. For example, copying "Road" when "Road"
            // exists tries "Road_1", then "Road_2" if that is taken too.
            while (this._standardSettings.FindIndex(setting => setting.Name == newName) >= 0)
            {
                newName = string.Format("{0}_{1}", baseName, ++initialIndex);
            }

            var newSetting = this._standardSetting != null ?
                                 new StandardSetting(this._standardSetting) :
                                 new StandardSetting();

            newSetting.Name = newName;
            // A new entry is never protected, even if it was copied from a protected one.
            newSetting.Protected = false;
            // The setting is appended to both the list and the list box, so their indexes stay in
            // step.
            this._standardSettings.Add(newSetting);
            var index = this._standardList.Items.Add(newSetting);
            this._standardList.SelectedIndex = index;
            this._standardSetting = newSetting;

            // A setting with no work type takes the combo's selection. The cast yields null when
            // the selection is the string entry.
            if (this._standardSetting.EarthworkItem == null)
            {
                this._standardSetting.EarthworkItem = this._workTypeComboBox.SelectedItem as EarthworkItem;
            }

            this.UpdateSettingEditControl(this._standardSetting);
            // Moves the focus to the name box so the user can rename the copy at once.
            this._standardNameEdit.Focus();
            this._implementEvent = false;
        }

        /// <summary>
        /// Removes the selected setting at the same index from both collections. The next entry
        /// takes its place in the selection, or the previous one when the last entry was deleted.
        /// For example, deleting index 2 of three entries selects index 1, and deleting the only
        /// entry leaves the current setting null.
        /// </summary>
        private void OnClickDeleteButton(object sender, EventArgs e)
        {
            var index = this._standardList.SelectedIndex;
            if (index < 0)
            {
                return;
            }

            this._implementEvent = true;
            this._standardSettings.RemoveAt(index);
            this._standardList.Items.RemoveAt(index);

            if (index >= this._standardList.Items.Count)
            {
                if (this._standardList.Items.Count > 0)
                {
                    this._standardList.SelectedIndex = this._standardList.Items.Count - 1;
                }
            }
            else
            {
                this._standardList.SelectedIndex = index;
            }

            this._standardSetting = this._standardList.SelectedItem as StandardSetting;
            this.UpdateSettingEditControl(this._standardSetting);
            this._implementEvent = false;
        }

        /// <summary>
        /// Commits the name only when validation passes. On failure the error stays visible and the
        /// setting keeps its old name.
        /// </summary>
        private void OnLeaveStandardNameEdit(object sender, EventArgs e)
        {
            if (this._implementEvent || this._standardSetting == null)
            {
                return;
            }

            if (this.ValidateStandardName())
            {
                return;
            }

            this._implementEvent = true;
            this._standardSetting.Name = this._standardNameEdit.Text;
            // Assigning the item to its own slot makes the list box reread its text, so the new
            // name is displayed.
            this._standardList.Items[this._standardList.SelectedIndex] = this._standardList.Items[this._standardList.SelectedIndex];
            this._implementEvent = false;
        }

        /// <summary>
        /// Commits the title only when it is not empty.
        /// </summary>
        private void OnLeaveReportTitleEdit(object sender, EventArgs e)
        {
            if (this._implementEvent || this._standardSetting == null)
            {
                return;
            }

            if (this.ValidateReportTitleEdit())
            {
                return;
            }

            this._standardSetting.Title = this._reportTitleEdit.Text;
        }

        /// <summary>
        /// Appends the entry that opens the work-type dialog each time the drop-down opens, unless
        /// it is already there. The loop returns as soon as it finds the entry.
        /// </summary>
        private void OnDropDownWorkTypeComboBox(object sender, EventArgs e)
        {
            foreach (var registerString in this._workTypeComboBox.Items)
            {
                if (!(registerString is string itemString) ||
                    !string.Equals(itemString, this._earthworkItemFormatName))
                {
                    continue;
                }

                return;
            }

            this._implementEvent = true;
            this._workTypeComboBox.Items.Add(this._earthworkItemFormatName);
            this._implementEvent = false;
        }

        /// <summary>
        /// Acts on the item picked as the drop-down closes. Picking the string entry removes it and
        /// opens the work-type dialog; picking a real item assigns it to the setting and removes
        /// the string entry.
        /// </summary>
        private void OnDropDownClosedWorkTypeComboBox(object sender, EventArgs e)
        {
            if (this._implementEvent || this._standardSetting == null)
            {
                return;
            }

            this._implementEvent = true;
            var obj = this._workTypeComboBox.SelectedItem;
            if (obj is string editString && string.Equals(editString, this._earthworkItemFormatName))
            {
                this._workTypeComboBox.Items.Remove(obj);
                // The dialog receives the current lists. Its items are taken over only on OK, and
                // either way the combo is set back to the setting's work type by name.
                using (var manageDlg = new ManageWorkTypeDialog(this._standardSettings, this._earthworkItems))
                {
                    manageDlg.ShowDialog(this);
                    if (manageDlg.DialogResult == DialogResult.OK)
                    {
                        this._earthworkItems = manageDlg.EarthworkItem.ToList();
                        this.UpdateWorkType();
                    }

                    this.UpdateEarthworkItem(this._standardSetting.EarthworkItem);
                }
            }
            else if (obj is EarthworkItem editValue)
            {
                this._standardSetting.EarthworkItem = editValue;

                object editItem = null;
                foreach (var registerString in this._workTypeComboBox.Items)
                {
                    if (registerString is string itemString &&
                        string.Equals(itemString, this._earthworkItemFormatName))
                    {
                        editItem = registerString;
                    }
                }

                if (editItem != null)
                {
                    this._workTypeComboBox.Items.Remove(editItem);
                }
            }

            this._implementEvent = false;
        }

        /// <summary>
        /// Keyboard or other index changes also assign the work type. The string entry is ignored
        /// here because it is not an EarthworkItem.
        /// </summary>
        private void OnSelectedIndexChangedWorkTypeComboBox(object sender, EventArgs e)
        {
            if (this._implementEvent || this._standardSetting == null)
            {
                return;
            }

            if (!(this._workTypeComboBox.SelectedItem is EarthworkItem earthworkItem))
            {
                return;
            }

            this._standardSetting.EarthworkItem = earthworkItem;
        }

        /// <summary>
        /// Copies the check state into the setting's HighlightBoundary value.
        /// </summary>
        private void OnCheckedChangedBoundaryCheckBox(object sender, EventArgs e)
        {
            if (this._implementEvent || this._standardSetting == null)
            {
                return;
            }

            this._standardSetting.HighlightBoundary = this._boundaryCheckBox.Checked;
        }

        /// <summary>
        /// When unchecked, the setting stores 0 and the edit is disabled, so 0 stands for an unused
        /// limit; checking stores the edit's current value again.
        /// </summary>
        private void OnCheckedChangedMaxAverageToleranceCheckBox(object sender, EventArgs e)
        {
            if (this._implementEvent)
            {
                return;
            }

            if (this._standardSetting == null)
            {
                this._averageToleranceMaxEdit.Enabled = false;
                return;
            }

            if (this._averageToleranceMaxCheckBox.Checked)
            {
                this._standardSetting.MaxAverageTolerance = this._averageToleranceMaxEdit.Value;
                this._averageToleranceMaxEdit.Enabled = true;
            }
            else
            {
                this._standardSetting.MaxAverageTolerance = 0.0D;
                this._averageToleranceMaxEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Forces the value to be non-negative before storing it, so a typed -0.4 is shown and
        /// stored as 0.4.
        /// </summary>
        private void OnValueChangedMaxAverageToleranceEdit(object sender, EventArgs e)
        {
            if (this._implementEvent || this._standardSetting == null)
            {
                return;
            }

            if (ValidatePositiveTolerance(this._averageToleranceMaxEdit))
            {
                return;
            }

            this._standardSetting.MaxAverageTolerance = Math.Abs(this._averageToleranceMaxEdit.Value);
        }

        /// <summary>
        /// Same scheme as the maximum box: unchecked stores 0 and disables the edit.
        /// </summary>
        private void OnCheckedChangedMinAverageToleranceCheckBox(object sender, EventArgs e)
        {
            if (this._implementEvent)
            {
                return;
            }

            if (this._standardSetting == null)
            {
                this._averageToleranceMinEdit.Enabled = false;
                return;
            }

            if (this._averageToleranceMinCheckBox.Checked)
            {
                this._standardSetting.MinAverageTolerance = this._averageToleranceMinEdit.Value;
                this._averageToleranceMinEdit.Enabled = true;
            }
            else
            {
                this._standardSetting.MinAverageTolerance = 0.0D;
                this._averageToleranceMinEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Stores the value with a negative sign whatever the user typed, so 0.3 is stored as -0.3.
        /// </summary>
        private void OnValueChangedMinAverageToleranceEdit(object sender, EventArgs e)
        {
            if (this._implementEvent || this._standardSetting == null)
            {
                return;
            }

            if (ValidateNegativeTolerance(this._averageToleranceMinEdit))
            {
                return;
            }

            this._standardSetting.MinAverageTolerance = -Math.Abs(this._averageToleranceMinEdit.Value);
        }

        /// <summary>
        /// Checked turns the maximum limit on with the edit's value. Unchecked stores 0 and
        /// disables the edit.
        /// </summary>
        private void OnCheckedChangedMaximumToleranceOffCheckBox(object sender, EventArgs e)
        {
            if (this._implementEvent)
            {
                return;
            }

            if (this._standardSetting == null)
            {
                this._maximumToleranceEdit.Enabled = false;
                return;
            }

            if (this._maximumToleranceOffCheckBox.Checked)
            {
                this._standardSetting.MaximumTolerance = this._maximumToleranceEdit.Value;
                this._maximumToleranceEdit.Enabled = true;
                return;
            }

            this._standardSetting.MaximumTolerance = 0.0D;
            this._maximumToleranceEdit.Enabled = false;
            // Turning the maximum off forces the minimum on, and the minimum's handler does the
            // same in reverse, so at least one of the two limits always stays active. This
            // assignment runs that handler, which stores the minimum's value and enables its edit.
            this._minimumToleranceOffCheckBox.Checked = true;
        }

        /// <summary>
        /// Stores the value after making it non-negative.
        /// </summary>
        private void OnValueChangedMaximumToleranceEdit(object sender, EventArgs e)
        {
            if (this._implementEvent || this._standardSetting == null)
            {
                return;
            }

            if (ValidatePositiveTolerance(this._maximumToleranceEdit))
            {
                return;
            }

            this._standardSetting.MaximumTolerance = this._maximumToleranceEdit.Value;
        }

        /// <summary>
        /// Mirror of the maximum box. When unchecked it forces the maximum box on.
        /// </summary>
        private void OnCheckedChangedMinimumToleranceOffCheckBox(object sender, EventArgs e)
        {
            if (this._implementEvent)
            {
                return;
            }

            if (this._standardSetting == null)
            {
                this._minimumToleranceEdit.Enabled = false;
                return;
            }

            if (this._minimumToleranceOffCheckBox.Checked)
            {
                this._standardSetting.MinimumTolerance = this._minimumToleranceEdit.Value;
                this._minimumToleranceEdit.Enabled = true;
                return;
            }

            this._standardSetting.MinimumTolerance = 0.0D;
            this._minimumToleranceEdit.Enabled = false;
            this._maximumToleranceOffCheckBox.Checked = true;
        }

        /// <summary>
        /// Stores the value after making it non-positive.
        /// </summary>
        private void OnValueChangedMinimumToleranceEdit(object sender, EventArgs e)
        {
            if (this._implementEvent || this._standardSetting == null)
            {
                return;
            }

            if (ValidateNegativeTolerance(this._minimumToleranceEdit))
            {
                return;
            }

            this._standardSetting.MinimumTolerance = this._minimumToleranceEdit.Value;
        }

        /// <summary>
        /// Clamps the entry into 0 to 100 and then stores it as a whole number; a NaN entry leaves
        /// the setting unchanged and keeps the error message.
        /// </summary>
        private void OnLeaveMinimumRequiredDataPercentageEdit(object sender, EventArgs e)
        {
            if (this._implementEvent || this._standardSetting == null)
            {
                return;
            }

            if (ValidatePositiveValueBetweenZeroToHundred(this._minimumRequiredDataPercentageEdit))
            {
                return;
            }

            this._minimumRequiredDataPercentageEdit.StatusMessage = string.Empty;
            this._standardSetting.MinRequiredDataCount = (int) this._minimumRequiredDataPercentageEdit.Value;
        }

        private void OnLeaveMaximumRejectableDataRatioEdit(object sender, EventArgs e)
        {
            if (this._implementEvent || this._standardSetting == null)
            {
                return;
            }

            if (ValidatePositiveValueBetweenZeroToHundred(this._maximumRejectableDataRatioEdit))
            {
                return;
            }

            this._maximumRejectableDataRatioEdit.StatusMessage = string.Empty;
            // The edit shows a percentage, but the setting stores a fraction, so 25 is saved as
            // 0.25.
            this._standardSetting.MaxRejectableDataRatio = this._maximumRejectableDataRatioEdit.Value * 0.01D;
        }

        /// <summary>
        /// Both radio handlers write IsSlope, so either handler alone keeps the value right when
        /// the choice flips.
        /// </summary>
        private void OnCheckedChangedToleranceAbsoluteRadioButton(object sender, EventArgs e)
        {
            if (this._implementEvent || this._standardSetting == null)
            {
                return;
            }

            this._standardSetting.IsSlope = this._averageToleranceAbsoluteRadioButton.Checked == false;
        }

        private void OnCheckedChangedToleranceSlopeRadioButton(object sender, EventArgs e)
        {
            if (this._implementEvent || this._standardSetting == null)
            {
                return;
            }

            this._standardSetting.IsSlope = this._averageToleranceSlopeRadioButton.Checked;
        }

        private void OnClickOkButton(object sender, EventArgs e)
        {
            // Moving the focus here raises Leave on the edit that had it, so pending name, title
            // and percentage text is committed before validation.
            this._okButton.Focus();
            // Checks run in this order and stop at the first failure. The tolerance calls only
            // correct signs and never fail, and the last check rejects an empty list.
            if (this.ValidateStandardName() ||
                this.ValidateReportTitleEdit() ||
                ValidatePositiveTolerance(this._averageToleranceMaxEdit) ||
                ValidateNegativeTolerance(this._averageToleranceMinEdit) ||
                ValidatePositiveTolerance(this._maximumToleranceEdit) ||
                ValidateNegativeTolerance(this._minimumToleranceEdit) ||
                ValidatePositiveValueBetweenZeroToHundred(this._minimumRequiredDataPercentageEdit) ||
                ValidatePositiveValueBetweenZeroToHundred(this._maximumRejectableDataRatioEdit) ||
                ValidateListCount(this._standardList, this._statusProvider))
            {
                // Clearing the result keeps the dialog open, which the button's OK result would
                // otherwise close.
                this.DialogResult = DialogResult.None;
                return;
            }

            // Saves both lists into the settings object for the current project. When no project
            // is open, a null project is passed.
            FinishedSurfaceReportSettings.SerializeSettings(ConstructionCommandsSettings.ProvideObject(BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject), this._standardSettings, this._earthworkItems);
        }
    }
}
