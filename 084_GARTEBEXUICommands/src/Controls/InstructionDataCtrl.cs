/*
 * Builds a user control for entering one corridor template instruction: a template code, a choice
 * among offset-slope, offset-elevation and side-slope instructions, and the offset, slope,
 * elevation or elevation-difference values each needs. InitializeControl must run first, because
 * it stores the project the editors and code list depend on, fills the two lists, and restores the
 * last choices saved per position key. SetDataItems then shows and enables only the editors the
 * chosen instruction uses. The value getters, ValidateInstruction and DataString all read the
 * Enabled flag to know which values are in use. Points picked in a view are turned into offsets
 * and heights relative to an anchor set by SetAnchorPosition, scaled by SetScale.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Corridor;
using static Brimeto.Vce.Corridor.TemplateBase;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.Controls;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System.ComponentModel.Design;
using System.Drawing;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.Units;

namespace GARTEBEX.UI.Commands.Controls
{
    /// <summary>
    /// Hidden from the toolbox. The host calls InitializeControl once, may call SetScale and
    /// SetAnchorPosition before the user picks points, reads Code, InstructionType and the value
    /// properties, and calls SaveSetting to keep the choices for the next time.
    /// </summary>
    [ToolboxItem(false)]
    public class InstructionDataCtrl : UserControl
    {
        /// <summary>
        /// The instruction kinds bound to the type combo, limited to the three types
        /// FillInstrunctionTypeCombo accepts, in the order AvailableInstructions yields them.
        /// </summary>
        private List<InstructionInfo> instructionInfoList;
        /// <summary>
        /// Set by InitializeControl; every editor uses it for unit formatting, and the settings and
        /// code container are looked up from it.
        /// </summary>
        private Project project;
        /// <summary>
        /// Prefix for each settings key, so that several instances with different positions keep
        /// their own saved choices. When it is null or empty, LoadSetting and SaveSetting do
        /// nothing.
        /// </summary>
        private string projectPosition;
        /// <summary>
        /// The instruction whose layout SetDataItems last applied; it stays null until SetDataItems
        /// sees a selected item.
        /// </summary>
        private InstructionInfo instructionType;
        /// <summary>
        /// Set while this code changes controls itself, so that
        /// instructionType_SelectedIndexChanged and the two AnchorPointChanged handlers return at
        /// once. Callers save the old value and restore it, so nested locks are kept.
        /// </summary>
        private bool isUpdateLocked;
        /// <summary>
        /// Multiplies the horizontal pick distance into an offset. Both scales are 0 until SetScale
        /// runs, and a 0 scale makes every picked offset 0.
        /// </summary>
        private double horizentalScale;
        private double verticalScale;
        /// <summary>
        /// Cached from cmbDelta by SetElevationText: true when index 1 (elevation difference) is
        /// chosen.
        /// </summary>
        private bool isCheckedDelta;
        /// <summary>
        /// Cached from cmbPercent by SetSlopeText: true for index 0 (percentage), false for index 1
        /// (ratio); any other index leaves it unchanged.
        /// </summary>
        private bool isCheckedPercent;
        /// <summary>
        /// With Side.Right the picked horizontal offset changes sign.
        /// </summary>
        private Side side;
        /// <summary>
        /// Origin for picked points. It stays undefined until SetAnchorPosition, and while it is
        /// undefined picking a point does not change the offset or difference editors.
        /// </summary>
        private Point3D anchorPoint;
        /// <summary>
        /// Base elevation that a dragged-in elevation is added to; NaN unless SetAnchorPosition
        /// passes a value.
        /// </summary>
        private double anchorElevation;

        /// <summary>
        /// Suffixes joined to projectPosition to form the four keys LoadSetting reads and
        /// SaveSetting writes.
        /// </summary>
        private const string DefaultCodeSetting = "InstructionDataCtrl_DefaultCode";
        private const string DefaultInstructionTypeSetting = "InstructionDataCtrl_DefaultInstructionType";
        private const string DefaultElevationSetting = "InstructionDataCtrl_DefaultElevation";
        private const string DefaultSlopeSetting = "InstructionDataCtrl_DefaultSlope";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblElevation;
        private System.Windows.Forms.Label lblSlope;
        private System.Windows.Forms.ComboBox icbInsructionType;
        private System.Windows.Forms.Label lblInstructionType;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblOffset;
        /// <summary>
        /// A one-item combo whose drop-down is always cancelled.
        /// </summary>
        private UltraComboEditor cmbMethod;
        /// <summary>
        /// Index 0 shows the absolute elevation editor, index 1 the elevation difference editor
        /// (edtForeSlope).
        /// </summary>
        private UltraComboEditor cmbDelta;
        /// <summary>
        /// Index 0 shows slopes as a percentage, index 1 as a horizontal-to-vertical ratio.
        /// </summary>
        private UltraComboEditor cmbPercent;
        private DistanceEdit edtOffset;
        private VerticalAngleEdit edtSlope;
        /// <summary>
        /// Not created by InitializeComponent; FillCodeCombo creates it inside panelCode, so it is
        /// null until InitializeControl runs.
        /// </summary>
        private TemplateCodeCombo ctrlCode;
        private ElevationEdit eleElevation;
        /// <summary>
        /// Despite its name, holds the elevation difference used by offset-elevation instructions
        /// when cmbDelta is at index 1.
        /// </summary>
        private DistanceEdit edtForeSlope;
        private System.Windows.Forms.Panel panelCode;

        #region Nested Class
        /// <summary>
        /// Pairs an ICode with a ToString that returns the code's Name, so a list control bound to
        /// wrappers shows code names.
        /// </summary>
        public class CodeWrapper
        {
            private ICode code;
            public CodeWrapper(ICode code)
            {
                this.code = code;
            }

            public ICode Code
            {
                get { return this.code; }
            }

            /// <summary>
            /// Reads code.Name on each call, so the wrapped code must not be null.
            /// </summary>
            public override string ToString()
            {
                return code.Name;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Sets the anchor fields before InitializeComponent so that no handler wired there can see
        /// an unset anchor, then turns on double buffering to reduce flicker when editors are
        /// shown, hidden and moved.
        /// </summary>
        public InstructionDataCtrl()
        {
            this.anchorPoint = Point3D.Undefined;
            this.anchorElevation = Double.NaN;
            this.InitializeComponent();
            this.DoubleBuffered = true;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Called when dispose.
        /// </summary>
        /// <param name="disposing">If it is true then controls embeded are disposed too.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed children are released only on an explicit Dispose, not during finalization.
            if (disposing)
            {
                if (this.components != null)
                {
                    // Detaches the handler FillCodeCombo attached to the runtime-created code
                    // combo before the container is disposed.
                    this.ctrlCode.ValueChanged -= new Brimeto.Sdk.UI.ValueChangedEventHandler(EditCode_ValueChanged);
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion


        /// <summary>
        /// Gets or sets the instruction type.
        /// </summary>
        /// <value>
        /// The type of the instruction.
        /// </value>
        public InstructionInfo InstructionType
        {
            // Returns the instruction applied by the last SetDataItems, not the combo's current
            // item, so it can lag behind while an update lock holds.
            get
            {
                return instructionType;
            }
            set
            {
                // A null request is ignored and the selection stays as it is.
                if (value == null)
                {
                    return;
                }
                // The match uses UIName, so a different InstructionInfo object with the same UI
                // name counts as already selected.
                InstructionInfo info = this.icbInsructionType.SelectedItem as InstructionInfo;

                // if the requested type is the current type, do nothing:
                if (info != null && info.UIName == value.UIName)
                {
                    return;
                }

                // Only an object already in the bound list can be selected. Selecting it raises
                // SelectedIndexChanged, which runs SetDataItems and updates the getter's value.
                if (this.icbInsructionType.Items.Contains(value))
                {
                    this.icbInsructionType.SelectedItem = value;
                }
            }
        }

        /// <summary>
        /// Sets whether the instruction type can be changed.
        /// </summary>
        public bool InstructionTypeEnabled
        {
            set
            {
                // Disabling first moves the selection to index 1, the same entry InitializeControl
                // falls back to, so a locked combo always shows that entry.
                if (!value)
                {
                    this.icbInsructionType.SelectedIndex = 1;
                }
                this.icbInsructionType.Enabled = value;
            }
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="controlPosition">The control position.</param>
        /// <param name="side">The side.</param>
        public void InitializeControl(Project project, string controlPosition, Side side)
        {
            // The project has to be stored before the steps below, because the editors, the code
            // combo and the settings lookup all take it from this field.
            this.project = project;

            this.projectPosition = controlPosition;
          
            this.side = side;

            // Puts every editor in a blank NaN state and blanks the item captions of the three
            // small combos.
            this.SetCYRAREXControls();

            // Both lists must be filled before LoadSetting, which only restores indexes when items
            // exist and only restores a code the container holds.
            this.FillInstrunctionTypeCombo();
            this.FillCodeCombo();

            //set the dropdown handle size
            this.cmbMethod.ValueList.DropDownResizeHandleStyle = DropDownResizeHandleStyle.None;

            // Selects the only method item so that the closed combo shows its image.
            if (this.cmbMethod.Items.Count > 0)
            {
                this.cmbMethod.SelectedIndex = 0;
            }

            // The designer gives these combos a diagonal resize handle; here it is removed for the
            // value lists that actually open.
            this.cmbDelta.ValueList.DropDownResizeHandleStyle = DropDownResizeHandleStyle.None;
            this.cmbPercent.ValueList.DropDownResizeHandleStyle = DropDownResizeHandleStyle.None;

            // Restores the saved code and combo choices and then lays out the editors once with
            // SetDataItems.
            this.LoadSetting();

            // Overrides any restored type with index 1 and locks the combo. This call is not under
            // the update lock, so if the index changes, SetDataItems runs again and
            // InstructionTypeChanged is raised.
            this.icbInsructionType.SelectedIndex = 1;
            this.icbInsructionType.Enabled = false;
        }

        /// <summary>
        /// Reads the four per-position settings and applies them, then calls SetDataItems once so
        /// the layout matches the restored choices.
        /// </summary>
        private void LoadSetting()
        {
            if (this.project == null || string.IsNullOrEmpty(this.projectPosition))
            {
                return;
            }

            // Stored settings are looked up per project; each key is projectPosition followed by a
            // suffix constant.
            ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(this.project);
            uint defaultCode;

            // The current lock is saved so the restores below can lock and then return it to its
            // earlier state rather than clear it.
            bool locked = this.isUpdateLocked;

            // The saved serial, 0 when none was stored, is applied only when the project's code
            // container still holds it. Otherwise the code FillCodeCombo chose stays selected.
            if (CodeContainer.ProvideCodeContainer(this.project).Contains(defaultCode = settings.GetUInt32(this.projectPosition + DefaultCodeSetting, 0)))
            {
                this.isUpdateLocked = true;
                this.ctrlCode.SelectedSerial = defaultCode;
                this.isUpdateLocked = locked;
            }

            if (this.cmbDelta.Items.Count > 0)
            {
                // Defaults to index 1, the elevation difference editor. Setting the index raises
                // cmbDelta's ValueChanged, which updates isCheckedDelta and swaps the editors.
                this.cmbDelta.SelectedIndex = settings.GetInt32(this.projectPosition + DefaultElevationSetting, 1);
            }

            if (this.cmbPercent.Items.Count > 0)
            {
                // Defaults to index 0, percentage, which updates isCheckedPercent and the slope
                // unit through cmbPercent's ValueChanged.
                this.cmbPercent.SelectedIndex = settings.GetInt32(this.projectPosition + DefaultSlopeSetting, 0);
            }

            if (this.icbInsructionType.Items.Count > 0)
            {
                // Locked so that the type handler does not lay out the editors or raise
                // InstructionTypeChanged here; SetDataItems below does the layout once.
                this.isUpdateLocked = true;
                this.icbInsructionType.SelectedIndex = settings.GetInt32(this.projectPosition + DefaultInstructionTypeSetting, 0);
                this.isUpdateLocked = locked;
            }
            
            // Applies the layout for the restored type and, in the slope cases, also resets
            // cmbPercent to that type's fixed unit.
            this.SetDataItems();
        }

        /// <summary>
        /// Stores the selected code serial and the three combo indexes under the same keys
        /// LoadSetting reads; nothing is stored when there is no project or position.
        /// </summary>
        public void SaveSetting()
        {
            if (this.project == null || string.IsNullOrEmpty(this.projectPosition))
            {
                return;
            }

            ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(this.project);
            settings.SetUInt32(this.projectPosition + DefaultCodeSetting, this.ctrlCode.SelectedSerial);
            settings.SetInt32(this.projectPosition + DefaultInstructionTypeSetting, this.icbInsructionType.SelectedIndex);
            settings.SetInt32(this.projectPosition + DefaultElevationSetting, this.cmbDelta.SelectedIndex);
            settings.SetInt32(this.projectPosition + DefaultSlopeSetting, this.cmbPercent.SelectedIndex);
        }

        /// <summary>
        /// Initializes the value edit controls and the method combos.
        /// </summary>
        public void SetCYRAREXControls()
        {
            // One status provider is shared by the four value editors.
            StatusProvider statusProvider = new StatusProvider();
            this.edtOffset.ShowControlIcon(false);
            // NaN is the blank state: the value getters pass it on and ValidateInstruction rejects
            // it for any enabled editor.
            this.edtOffset.SetDistance(double.NaN, this.project);
            this.edtOffset.StatusProvider = statusProvider;
            this.eleElevation.ShowControlIcon(false);
            this.eleElevation.SetElevation(double.NaN, this.project);
            this.eleElevation.StatusProvider = statusProvider;
            this.edtForeSlope.ShowControlIcon(false);
            this.edtForeSlope.SetDistance(double.NaN, this.project);
            this.edtForeSlope.StatusProvider = statusProvider;
            this.edtSlope.ShowControlIcon(false);
            this.edtSlope.StatusProvider = statusProvider;
            // Here the status provider is attached before the value is set, the reverse of the
            // other three editors.
            this.edtSlope.SetAngle(double.NaN, this.project);

            // Blanks each item's caption so the closed combos show only their item images.
            this.SetCmbMethodItemsDisplayText(this.cmbMethod);
            this.SetCmbMethodItemsDisplayText(this.cmbDelta);
            this.SetCmbMethodItemsDisplayText(this.cmbPercent);
        }

        /// <summary>
        /// Resets the data in cyrarex controls.
        /// </summary>
        public void ResetControlValue()
        {
            // Clears all four values to NaN without changing which editors are shown, enabled or
            // selected.
            this.edtOffset.SetDistance(double.NaN, this.project);
            this.eleElevation.SetElevation(double.NaN, this.project);
            this.edtForeSlope.SetDistance(double.NaN, this.project);
            this.edtSlope.SetAngle(double.NaN, this.project);
        }

        /// <summary>
        /// Fills the instrunction type combo.
        /// </summary>
        private void FillInstrunctionTypeCombo()
        {
            // Rebuilt on every call; only offset-slope, offset-elevation and side-slope
            // instructions are kept, and any other available instruction is skipped.
            this.instructionInfoList = new List<InstructionInfo>();

            foreach (InstructionInfo instruction in AvailableInstructions.Values)
            {
                if (!(instruction.Type == typeof(OffsetSlopeInstruction)
                    || instruction.Type == typeof(OffsetElevationInstruction)
                    || instruction.Type == typeof(SideSlopeInstruction)))
                {
                    continue;
                }
                instructionInfoList.Add(instruction);
            }

            // Binding a data source can change the selection and raise SelectedIndexChanged; the
            // lock makes the handler return early so no layout runs against a half-bound list.
            bool locked = this.isUpdateLocked;
            this.isUpdateLocked = true;
            this.icbInsructionType.DataSource = this.instructionInfoList;
            // The list shows each instruction's UIName and uses its Type as the value, which
            // ChangeInstructionType and SetDataItems compare against.
            this.icbInsructionType.DisplayMember = "UIName";
            this.icbInsructionType.ValueMember = "Type";
            this.isUpdateLocked = locked;
        }

        /// <summary>
        /// Fills the code combo.
        /// </summary>
        private void FillCodeCombo()
        {
            // Runs only once: later calls keep the existing combo and its selection.
            if (this.ctrlCode != null)
            {
                return;
            }

            // The combo is made in code, not by the designer, because it needs the project set on
            // it; it fills the panel and stretches with it.
            this.ctrlCode = new TemplateCodeCombo();
            this.ctrlCode.Project = this.project;
            this.panelCode.Controls.Add(this.ctrlCode);
            this.ctrlCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ctrlCode.BackColor = System.Drawing.Color.Transparent;
            this.ctrlCode.Location = new System.Drawing.Point(0, 0);
            this.ctrlCode.Name = "ctrlCode";
            this.ctrlCode.Size = this.panelCode.Size;
            this.ctrlCode.TabIndex = 8;
            this.ctrlCode.Text = "UFO";
            this.ctrlCode.StatusProvider = new StatusProvider();
            // Unhooked in Dispose, so this subscription must stay paired with that one.
            this.ctrlCode.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.EditCode_ValueChanged);

            // Preselects the serial of the last code the container enumerates. For codes with
            // serials 3, 7 and 5 in that order, 5 is chosen; a serial of 0 is treated as "no code"
            // and nothing is selected.
            CodeContainer codes = CodeContainer.ProvideCodeContainer(this.project);
            uint lastCode = 0;
            if (codes.Count > 0)
            {
                foreach (ICode code in codes)
                {
                    lastCode = code.SerialNumber;
                }
                if (lastCode != 0)
                {
                    this.ctrlCode.SelectedSerial = lastCode;
                }
            }
        }

        /// <summary>
        /// Sets the data items.
        /// </summary>
        public void SetDataItems()
        {
            // Nothing is changed when no item is selected, as during binding before the list has
            // items.
            InstructionInfo instruction = this.icbInsructionType.SelectedItem as InstructionInfo;

            if (instruction == null)
            {
                return;
            }
            else if (instruction.Type == typeof(OffsetSlopeInstruction))
            {
                // Offset-slope: offset and slope are used; elevation and its difference editor are
                // disabled so that their getters return NaN.
                this.HideOrShowControl(true, this.lblOffset, this.edtOffset, this.cmbMethod);
                this.HideOrShowControl(false, this.lblElevation, this.eleElevation, this.cmbDelta);
                this.HideOrShowControl(false, this.edtForeSlope, null, null);
                this.HideOrShowControl(true, this.lblSlope, this.edtSlope, this.cmbPercent);
                // The slope row is moved up into the elevation row's place, so it sits straight
                // under the offset row.
                this.lblSlope.Location = this.lblElevation.Location;
                this.edtSlope.Location = this.eleElevation.Location;
                this.cmbPercent.Location = this.cmbDelta.Location;
                // Offset-slope always starts in percentage units, replacing any saved slope unit.
                this.cmbPercent.SelectedIndex = 0;
                this.SetSlopeText();

                this.instructionType = instruction;
            }
            else if (instruction.Type == typeof(OffsetElevationInstruction))
            {
                this.HideOrShowControl(true, this.lblOffset, this.edtOffset, this.cmbMethod);
                // Offset-elevation shows either the difference editor or the absolute elevation
                // editor according to the cached cmbDelta choice, and disables the slope row.
                if (this.IsDelta)
                {
                    this.HideOrShowControl(true, this.lblElevation, this.edtForeSlope, this.cmbDelta);
                }
                else
                {
                    this.HideOrShowControl(true, this.lblElevation, this.eleElevation, this.cmbDelta);
                }
                this.HideOrShowControl(false, this.lblSlope, this.edtSlope, this.cmbPercent);

                this.instructionType = instruction;
            }
            else if (instruction.Type == typeof(SideSlopeInstruction))
            {
                // Side-slope uses only the slope, so the slope row moves into the offset row's
                // place and starts in ratio units.
                this.HideOrShowControl(false, this.lblOffset, this.edtOffset, this.cmbMethod);
                this.HideOrShowControl(false, this.lblElevation, this.eleElevation, this.cmbDelta);
                this.HideOrShowControl(false, this.edtForeSlope, null, null);
                this.HideOrShowControl(true, this.lblSlope, this.edtSlope, this.cmbPercent);
                this.lblSlope.Location = this.lblOffset.Location;
                this.edtSlope.Location = this.edtOffset.Location;
                this.cmbPercent.Location = this.cmbMethod.Location;
                this.cmbPercent.SelectedIndex = 1;
                this.SetSlopeText();

                this.instructionType = instruction;
            }
        }

        /// <summary>
        /// Hides or shows the control.
        /// </summary>
        /// <param name="isShow">if set to <c>true</c> [is show].</param>
        /// <param name="controlA">The first control.</param>
        /// <param name="controlB">The second control.</param>
        /// <param name="controlC">The third control.</param>
        private void HideOrShowControl(bool isShow, System.Windows.Forms.Control controlA, System.Windows.Forms.Control controlB = null, System.Windows.Forms.Control controlC = null)
        {
            // Enabled and Visible are always set together because the value getters and
            // ValidateInstruction treat Enabled as "this value belongs to the instruction". A null
            // control is skipped.
            if (controlA != null)
            {
                controlA.Enabled = isShow;
                controlA.Visible = isShow;
            }
            if (controlB != null)
            {
                controlB.Enabled = isShow;
                controlB.Visible = isShow;
            }
            if (controlC != null)
            {
                controlC.Enabled = isShow;
                controlC.Visible = isShow;
            }
        }

        /// <summary>
        /// Sets the scale.
        /// </summary>
        /// <param name="horizontalScale">The horizontal scale.</param>
        /// <param name="verticalScale">The vertical scale.</param>
        public void SetScale(double horizontalScale = 1.0, double verticalScale = 1.0)
        {
            // Both scales default to 1 when omitted. The horizontal one scales picked offsets, the
            // vertical one picked differences and dragged elevations.
            this.horizentalScale = horizontalScale;
            this.verticalScale = verticalScale;
        }

        /// <summary>
        /// Sets the anchor position.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="elevation">The elevation.</param>
        public void SetAnchorPosition(Point3D point, double elevation = double.NaN)
        {
            // Passing an undefined point turns picked-point conversion off again, because both
            // AnchorPointChanged handlers check IsUndefined.
            this.anchorPoint = point;
            this.anchorElevation = elevation;
        }

        /// <summary>
        /// Selects the instruction of the given type.
        /// </summary>
        /// <param name="instructionType">The instruction type.</param>
        public void ChangeInstructionType(Type instructionType)
        {
            // Selects each item whose Type equals the argument; with no match the selection is
            // unchanged. A null argument matches only items that are not InstructionInfo.
            foreach (object item in this.icbInsructionType.Items)
            {
                InstructionInfo info = item as InstructionInfo;
                Type type = info != null ? info.Type : null;
                if (type == instructionType)
                {
                    this.icbInsructionType.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Resets the instruction type to its default.
        /// </summary>
        public void ResetInstrucitonType()
        {
            // Selecting index 1 raises SelectedIndexChanged, so SetDataItems runs and
            // InstructionTypeChanged is raised when the index actually changes.
            if (this.icbInsructionType.Items.Count > 0)
            {
                this.icbInsructionType.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Shows or clears the missing code message.
        /// </summary>
        /// <param name="isShow">if set to <c>true</c> the message is shown.</param>
        public void SetCodeMessage(bool isShow)
        {
            // The code combo must already exist, so this is only valid after InitializeControl.
            if (isShow)
            {
                this.ctrlCode.StatusMessage = StrongTypedStringTable.InstructionDataCtrl_NoCodeMessage;
                return;
            }
            this.ctrlCode.StatusMessage = string.Empty;
        }

        #region Properties

        /// <summary>
        /// Returns null before InitializeControl and whenever no known code is selected.
        /// </summary>
        public ICode Code
        {
            get
            {
                if (this.ctrlCode == null)
                {
                    return null;
                }
                
                ICode code = this.ctrlCode.SelectedCode;
                if (code != null)
                {
                    return code;
                }

                return null; 
            }
            set
            {
                // A null value is ignored and the selection stays. Otherwise the code is selected
                // by its serial number.
                ICode code = value as ICode;
                if (code == null)
                {
                    return;
                }

                this.ctrlCode.SelectedSerial = code.SerialNumber;
            }
        }

        /// <summary>
        /// Sets the string center in tip.
        /// </summary>
        /// <value>
        /// The string center in tip.
        /// </value>
        public string DataStringCenter
        {
            get
            {
                // Always includes the offset text, whether or not its editor is enabled, followed
                // by either the difference text or the elevation text as IsDelta chooses; the two
                // pieces are joined with no separator.
                string dataString = string.Empty;
                string divider = string.Empty;

                dataString += string.Format(StrongTypedStringTable.InstructionDataCtrl_OffsetFormat, this.edtOffset.Text);
                if (this.IsDelta)
                {
                    dataString += divider;
                    dataString += string.Format(StrongTypedStringTable.InstructionDataCtrl_DeltaElevationFormat, this.edtForeSlope.Text);
                }
                else
                {
                    dataString += divider;
                    dataString += string.Format(StrongTypedStringTable.InstructionDataCtrl_ElevationFormat, this.eleElevation.Text);
                }

                return dataString;
            }
        }

        /// <summary>
        /// Gets the data string separeted by space.
        /// </summary>
        /// <value>
        /// The data string.
        /// </value>
        public string DataString
        {
            // Joins the formatted texts of the values in use, in the order offset, slope, then
            // elevation or difference, with single spaces and none at either end.
            get
            {
                string dataString = string.Empty;
                string divider = " ";

                // Each part appears only when its getter is not NaN, which means its editor is
                // enabled and holds a value. For offset-slope with both set, the result is the
                // offset text, a space, then the slope text.
                if (!double.IsNaN(this.Offset))
                {
                    dataString += string.Format(StrongTypedStringTable.InstructionDataCtrl_OffsetFormat, this.edtOffset.Text);
                }
                if (!double.IsNaN(this.Slope))
                {
                    if (dataString != string.Empty)
                    {
                        dataString += divider;
                    }
                    dataString += string.Format(StrongTypedStringTable.InstructionDataCtrl_SlopeFormat, this.edtSlope.Text);
                }
                if (!double.IsNaN(this.Elevation))
                {
                    if (dataString != string.Empty)
                    {
                        dataString += divider;
                    }
                    dataString += string.Format(StrongTypedStringTable.InstructionDataCtrl_ElevationFormat, this.eleElevation.Text);
                }
                else if (!double.IsNaN(this.Distance))
                {
                    if (dataString != string.Empty)
                    {
                        dataString += divider;
                    }
                    dataString += string.Format(StrongTypedStringTable.InstructionDataCtrl_DeltaElevationFormat, this.edtForeSlope.Text);
                }

                return dataString;
            }
        }
        
        /// <summary>
        /// NaN when the offset editor is disabled, even if it still holds a number; the setter
        /// writes the editor whatever its state.
        /// </summary>
        public double Offset
        {
            get 
            {
                if (this.edtOffset .Enabled )
                {
                    return this.edtOffset.Distance;
                }
                return double.NaN;
            }
            set { edtOffset.SetDistance(value, this.project); }
        }

        /// <summary>
        /// NaN when the slope row is disabled, as in offset-elevation. The angle is returned as the
        /// editor stores it, whichever display unit is chosen.
        /// </summary>
        public double Slope
        {
            get
            {
                if (this.edtSlope.Enabled )
                {
                    return this.edtSlope.Angle;
                }
                return double.NaN;
            }
            set { edtSlope.SetAngle(value, this.project); }
        }


        /// <summary>
        /// NaN unless an offset-elevation instruction is in absolute elevation mode.
        /// </summary>
        public double Elevation
        {
            get 
            { 
                if (this.eleElevation .Enabled )
                {
                    return this.eleElevation.Elevation;
                }
                return double.NaN;
            }
            set { eleElevation.SetElevation(value, this.project); }
        }

        /// <summary>
        /// Reads the elevation difference editor; NaN unless it is enabled, which only happens in
        /// difference mode.
        /// </summary>
        public double Distance
        {
            get 
            { 
                if (this.edtForeSlope .Enabled )
                {
                    return this.edtForeSlope.Distance;
                }
                return double.NaN;
            }
            set { edtForeSlope.SetDistance(value, this.project); }
        }

        /// <summary>
        /// The getter returns the cached flag. The setter only moves cmbDelta, whose ValueChanged
        /// handler updates that flag and swaps the editors.
        /// </summary>
        public bool IsDelta
        {
            get { return isCheckedDelta; }
            set { if (value) this.cmbDelta.SelectedIndex = 1;else this.cmbDelta.SelectedIndex = 0; }
        }

        /// <summary>
        /// Inverse index mapping from IsDelta: true selects index 0 (percentage), false index 1
        /// (ratio); the flag follows through SetSlopeText.
        /// </summary>
        public bool IsPercent
        {
            get { return isCheckedPercent; }
            set { if (value) this.cmbPercent.SelectedIndex = 0;else this.cmbPercent.SelectedIndex = 1; }
        }

        /// <summary>
        /// Validates the instruction type and data items.
        /// </summary>
        public bool ValidateInstruction
        {
            get 
            {
                // Fails when any enabled editor holds NaN; disabled editors are ignored. Because
                // && binds tighter than ||, each editor is tested as its own enabled-and-empty
                // pair.
                if (this.edtOffset.Enabled && double.IsNaN(this.edtOffset.Distance) ||
                   this.eleElevation.Enabled && double.IsNaN(this.eleElevation.Elevation) ||
                   this.edtForeSlope.Enabled && double.IsNaN(this.edtForeSlope.Distance) ||
                   this.edtSlope.Enabled && double.IsNaN(this.edtSlope.Angle))
                {
                    return false;
                }

                return true;
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Raised after SetDataItems whenever the type selection changes while no update lock is
        /// held.
        /// </summary>
        public event EventHandler InstructionTypeChanged;

        /// <summary>
        /// Handles the SelectedIndexChanged event of the instructionType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void instructionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made under the update lock, such as binding the list or restoring settings,
            // neither lay out the editors nor raise the event.
            if (this.isUpdateLocked == true)
            {
                return;
            }

            this.SetDataItems();
            if (this.InstructionTypeChanged != null)
            {
                this.InstructionTypeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the cmbDelta control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbDelta_ValueChanged(object sender, EventArgs e)
        {
            // Also runs when LoadSetting or IsDelta set cmbDelta in code, since both go through
            // this event.
            this.SetElevationText();
        }

        /// <summary>
        /// Sets the elevation text.
        /// </summary>
        private void SetElevationText()
        {
            // Index 1 means difference mode; any other index, including -1, counts as absolute
            // elevation.
            this.isCheckedDelta = this.cmbDelta.SelectedIndex == 1;
            // Exactly one of the absolute and difference editors ends up enabled. The label and
            // combo are left alone, so this applies even while another instruction type hides
            // them.
            this.HideOrShowControl(this.isCheckedDelta == false, this.eleElevation, null);
            this.HideOrShowControl(this.isCheckedDelta, this.edtForeSlope, null);
        }

        /// <summary>
        /// Keeps the slope unit and isCheckedPercent in step with every change of cmbPercent,
        /// including changes made in code.
        /// </summary>
        private void cmbPercent_ValueChanged(object sender, EventArgs e)
        {
            this.SetSlopeText();
        }

        private void SetSlopeText()
        {
            // Only indexes 0 and 1 are mapped, so with no selection the display unit and flag keep
            // their last values.
            if (this.cmbPercent.SelectedIndex == 0)
            {
                this.edtSlope.DisplayUnit = VerticalAngleType.Percentage;
                this.isCheckedPercent = true;
            }
            else if (this.cmbPercent.SelectedIndex == 1)
            {
                this.edtSlope.DisplayUnit = VerticalAngleType.HorToVert1;
                this.isCheckedPercent = false;
            }
        }

        /// <summary>
        /// Handles the BeforeDropDown event of the cmbMethod control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void cmbMethod_BeforeDropDown(object sender, CancelEventArgs e)
        {
            // The method combo has a single item, so it is never allowed to open.
            e.Cancel = true;
        }

        /// <summary>
        /// Called before dropping down a method combo.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void cmbMethod_BeforeDropDownCm(object sender, CancelEventArgs e)
        {
            // Puts the real item captions back from the resources just before the list opens, so
            // the user can read the choices; the closed combo shows only the image.
            UltraComboEditor ctrlSender = sender as UltraComboEditor;

            if (ctrlSender != null)
            {
                this.SetCmbMethodItemsText(ctrlSender);
            }
        }

        /// <summary>
        /// Handles the AfterCloseUp event of a method combo.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbMethod_AfterCloseUp(object sender, EventArgs e)
        {
            // Called after the list closes, so captions are blanked again once a choice is made.
            UltraComboEditor ctrlSender = sender as UltraComboEditor;

            if (ctrlSender != null)
            {
                this.SetCmbMethodItemsDisplayText(ctrlSender);
            }
        }

        /// <summary>
        /// Sets the CMB method items text.
        /// </summary>
        /// <param name="comboBox">The combo box.</param>
        private void SetCmbMethodItemsText(UltraComboEditor comboBox)
        {
            // Each item's DataValue is its resource key, so applying resources by that name
            // restores the caption set in the designer.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstructionDataCtrl));

            foreach (ValueListItem item in comboBox.Items)
            {
                resources.ApplyResources(item, item.DataValue.ToString());
            }
        }

        /// <summary>
        /// Sets the CMB method items display text.
        /// </summary>
        /// <param name="comboBox">The combo box.</param>
        private void SetCmbMethodItemsDisplayText(UltraComboEditor comboBox)
        {
            // A single space rather than an empty string is written, so that each item's
            // DisplayText is replaced and the closed combo draws only the item image.
            foreach (ValueListItem item in comboBox.Items)
            {
                item.DisplayText = " ";
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the editCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Brimeto.Sdk.UI.ValueChangedEventArgs"/> instance containing the event data.</param>
        private void EditCode_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // Any earlier message is cleared on each change. A new one is set only for typed or
            // dropped input that matches no code; any other cause just clears.
            this.ctrlCode.StatusMessage = string.Empty;

            switch (e.Cause)
            {
                case ValueChangeCause.KeyboardInput:
                case ValueChangeCause.DragDrop:
                    if (this.ctrlCode.SelectedCode == null)
                    {
                        this.SetCodeMessage(true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the editOffset control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Brimeto.Sdk.UI.ValueChangedEventArgs"/> instance containing the event data.</param>
        private void EditOffset_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // Typed or dropped text that does not parse to a distance gives NaN, which is reported
            // here; any other cause only clears the message.
            this.edtOffset.StatusMessage = string.Empty;

            switch (e.Cause)
            {
                case ValueChangeCause.KeyboardInput:
                case ValueChangeCause.DragDrop:
                    if (double.IsNaN(this.edtOffset.Distance))
                    {
                        this.edtOffset.StatusMessage = StrongTypedStringTable.CoordinateCtrl_InvalidOffset;
                        return;
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles the AnchorPointChanged event of the editOffset control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void EditOffset_AnchorPointChanged(object sender, EventArgs e)
        {
            // Ignores picks made under the lock, before an anchor is set, or when the editor
            // reports no anchor point.
            if (this.isUpdateLocked || this.anchorPoint.IsUndefined || this.edtOffset.AnchorPoint == null)
            {
                return;
            }

            // The lock is held while the pick is cleared, so an AnchorPointChanged raised by the
            // clear reaches this handler and returns.
            bool isLock = this.isUpdateLocked;
            this.isUpdateLocked = true;
            double offset;
            Point3D point = this.edtOffset.AnchorPoint.Position;
            // Offset is the horizontal distance from the anchor, scaled. For a pick at X 15, an
            // anchor at X 10 and a scale of 2, the offset is 10; on the right side it becomes -10.
            offset = (point.X - this.anchorPoint.X) * this.horizentalScale;
            if (this.side == Side.Right)
            {
                offset = -offset;
            }
            this.edtOffset.ClearAnchorPoint();
            // The lock is released before the distance is written, so the editor's own events run
            // normally for the new value.
            this.isUpdateLocked = isLock;
            this.edtOffset.SetDistance(offset, this.project);
        }

        /// <summary>
        /// Handles the ValueChanged event of the editElevation and editForeSlope controls.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Brimeto.Sdk.UI.ValueChangedEventArgs"/> instance containing the event data.</param>
        private void EditElevation_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // Handles both the absolute elevation editor and the difference editor, telling them
            // apart by sender; both messages are cleared first.
            double offset;

            this.eleElevation.StatusMessage = string.Empty;
            this.edtForeSlope.StatusMessage = string.Empty;

            switch (e.Cause)
            {
                case ValueChangeCause.KeyboardInput:
                case ValueChangeCause.DragDrop:
                    if (sender == this.eleElevation)
                    {
                        // Invalid typed or dropped elevations are flagged and not converted.
                        if (double.IsNaN(this.eleElevation.Elevation))
                        {
                            this.eleElevation.StatusMessage = StrongTypedStringTable.CoordinateCtrl_InvalidElevation;
                            return;
                        }

                        // A dragged-in elevation is read as a view height and turned into a real
                        // elevation. For a dropped value of 12, an anchor Y of 10, a vertical
                        // scale of 2 and an anchor elevation of 100: offset 4, new elevation 104.
                        // With no anchor elevation (NaN) the result is NaN.
                        if (e.Cause == ValueChangeCause.DragDrop)
                        {
                            bool isLock = this.isUpdateLocked;
                            this.isUpdateLocked = true;
                            offset = (this.eleElevation.Elevation - this.anchorPoint.Y) * this.verticalScale;
                            this.isUpdateLocked = isLock;
                            // Writing the editor here happens after the lock is restored, and the
                            // editor's events see an unlocked control.
                            this.eleElevation.SetElevation(this.anchorElevation + offset, this.project);
                        }
                    }
                    else if (sender == this.edtForeSlope)
                    {
                        // The difference editor gets the same invalid-elevation message and takes
                        // no conversion on drag-drop.
                        if (double.IsNaN(this.edtForeSlope.Distance))
                        {
                            this.edtForeSlope.StatusMessage = StrongTypedStringTable.CoordinateCtrl_InvalidElevation;
                            return;
                        }
                    }
                    break;
            }
        }


        /// <summary>
        /// Handles the AnchorPointChanged event of the editForeSlope control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void EditForeSlope_AnchorPointChanged(object sender, EventArgs e)
        {
            // Ignored under the lock, before an anchor is set, or when no anchor point is
            // reported.
            if (this.isUpdateLocked || this.anchorPoint.IsUndefined || this.edtForeSlope.AnchorPoint == null)
            {
                return;
            }

            bool isLock = this.isUpdateLocked;
            this.isUpdateLocked = true;
            double offset;
            Point3D point = this.edtForeSlope.AnchorPoint.Position;
            // The difference is the vertical distance from the anchor, scaled, with no change of
            // sign for either side. A pick at Y 13 with an anchor at Y 10 and a scale of 2 gives
            // 6.
            offset = (point.Y - this.anchorPoint.Y) * this.verticalScale;
            // Clearing happens under the lock so that a repeat AnchorPointChanged from the clear
            // is ignored.
            this.edtForeSlope.ClearAnchorPoint();
            this.isUpdateLocked = isLock;
            this.edtForeSlope.SetDistance(offset, this.project);
        }

        /// <summary>
        /// Handles the ValueChanged event of the editSlope control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Brimeto.Sdk.UI.ValueChangedEventArgs"/> instance containing the event data.</param>
        private void EditSlope_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // Clears the slope message, then flags typed or dropped text that gives no angle;
            // other causes only clear it.
            this.edtSlope.StatusMessage = string.Empty;

            switch (e.Cause)
            {
                case ValueChangeCause.KeyboardInput:
                case ValueChangeCause.DragDrop:
                    if (double.IsNaN(this.edtSlope.Angle))
                    {
                        this.edtSlope.StatusMessage = StrongTypedStringTable.CoordinateCtrl_InvalidSlope;
                        return;
                    }
                    break;
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Builds the designer-made children and wires their handlers: both value editors with
        /// anchor picking, the shared elevation handler on the absolute and difference editors, the
        /// caption-swapping drop-down handlers on cmbDelta and cmbPercent, and the always-cancelled
        /// drop-down on cmbMethod. The code combo is not made here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstructionDataCtrl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.cmbMethod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.edtOffset = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.lblElevation = new System.Windows.Forms.Label();
            this.lblSlope = new System.Windows.Forms.Label();
            this.icbInsructionType = new System.Windows.Forms.ComboBox();
            this.lblInstructionType = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblOffset = new System.Windows.Forms.Label();
            this.cmbDelta = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbPercent = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.edtSlope = new Brimeto.Vce.UI.Controls.VerticalAngleEdit();
            this.eleElevation = new Brimeto.Vce.UI.Controls.ElevationEdit();
            this.edtForeSlope = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.panelCode = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPercent)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbMethod
            // 
            appearance1.BackColor = System.Drawing.Color.Gainsboro;
            appearance1.BackColor2 = System.Drawing.Color.Gainsboro;
            this.cmbMethod.Appearance = appearance1;
            resources.ApplyResources(this.cmbMethod, "cmbMethod");
            this.cmbMethod.BackColor = System.Drawing.Color.Gainsboro;
            this.cmbMethod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbMethod.DropDownListWidth = 40;
            this.cmbMethod.DropDownResizeHandleStyle = Infragistics.Win.DropDownResizeHandleStyle.DiagonalResize;
            this.cmbMethod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BackColor2 = System.Drawing.Color.Transparent;
            appearance2.Image = Properties.Resources.Offset;
            valueListItem1.Appearance = appearance2;
            valueListItem1.DataValue = "valueListItem1";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            this.cmbMethod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.cmbMethod.MaxDropDownItems = 1;
            this.cmbMethod.Name = "cmbMethod";
            this.cmbMethod.SupportsZooming = false;
            this.cmbMethod.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbMethod_BeforeDropDown);
            // 
            // edtOffset
            // 
            resources.ApplyResources(this.edtOffset, "edtOffset");
            this.edtOffset.AutoTab = true;
            this.edtOffset.AutoTabInGrid = false;
            this.edtOffset.BackColor = System.Drawing.Color.Transparent;
            this.edtOffset.ClientAreaText = "";
            this.edtOffset.CursorStyle = Brimeto.Sdk.UI.CursorStyle.CrossHair;
            this.edtOffset.Name = "edtOffset";
            this.edtOffset.ShowCircleCursor = false;
            this.edtOffset.TabsNeeded = 0;
            this.edtOffset.UseVisualSnaps = true;
            this.edtOffset.AnchorPointChanged += new System.EventHandler(this.EditOffset_AnchorPointChanged);
            this.edtOffset.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.EditOffset_ValueChanged);
            // 
            // lblElevation
            // 
            resources.ApplyResources(this.lblElevation, "lblElevation");
            this.lblElevation.BackColor = System.Drawing.Color.Transparent;
            this.lblElevation.Name = "lblElevation";
            // 
            // lblSlope
            // 
            resources.ApplyResources(this.lblSlope, "lblSlope");
            this.lblSlope.BackColor = System.Drawing.Color.Transparent;
            this.lblSlope.Name = "lblSlope";
            // 
            // icbInsructionType
            // 
            resources.ApplyResources(this.icbInsructionType, "icbInsructionType");
            this.icbInsructionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.icbInsructionType.FormattingEnabled = true;
            this.icbInsructionType.Name = "icbInsructionType";
            this.icbInsructionType.SelectedIndexChanged += new System.EventHandler(this.instructionType_SelectedIndexChanged);
            // 
            // lblInstructionType
            // 
            resources.ApplyResources(this.lblInstructionType, "lblInstructionType");
            this.lblInstructionType.BackColor = System.Drawing.Color.Transparent;
            this.lblInstructionType.Name = "lblInstructionType";
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.BackColor = System.Drawing.Color.Transparent;
            this.lblCode.Name = "lblCode";
            // 
            // lblOffset
            // 
            resources.ApplyResources(this.lblOffset, "lblOffset");
            this.lblOffset.BackColor = System.Drawing.Color.Transparent;
            this.lblOffset.Name = "lblOffset";
            // 
            // cmbDelta
            // 
            appearance3.BackColor = System.Drawing.Color.Gainsboro;
            appearance3.BackColor2 = System.Drawing.Color.Gainsboro;
            this.cmbDelta.Appearance = appearance3;
            resources.ApplyResources(this.cmbDelta, "cmbDelta");
            this.cmbDelta.BackColor = System.Drawing.Color.Gainsboro;
            this.cmbDelta.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbDelta.DropDownListWidth = 50;
            this.cmbDelta.DropDownResizeHandleStyle = Infragistics.Win.DropDownResizeHandleStyle.DiagonalResize;
            this.cmbDelta.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BackColor2 = System.Drawing.Color.Transparent;
            this.cmbDelta.ItemAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BackColor2 = System.Drawing.Color.Transparent;
            appearance5.Image = Properties.Resources.Elevation;
            valueListItem2.Appearance = appearance5;
            valueListItem2.DataValue = "valueListItem2";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BackColor2 = System.Drawing.Color.Transparent;
            appearance6.Image = Properties.Resources.ElevationDelta;
            valueListItem3.Appearance = appearance6;
            valueListItem3.DataValue = "valueListItem3";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            this.cmbDelta.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem3});
            this.cmbDelta.Name = "cmbDelta";
            this.cmbDelta.SupportsZooming = false;
            this.cmbDelta.ValueChanged += new System.EventHandler(this.cmbDelta_ValueChanged);
            this.cmbDelta.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbMethod_BeforeDropDownCm);
            this.cmbDelta.AfterCloseUp += new System.EventHandler(this.cmbMethod_AfterCloseUp);
            // 
            // cmbPercent
            // 
            appearance7.BackColor = System.Drawing.Color.Gainsboro;
            appearance7.BackColor2 = System.Drawing.Color.Gainsboro;
            this.cmbPercent.Appearance = appearance7;
            this.cmbPercent.BackColor = System.Drawing.Color.Gainsboro;
            this.cmbPercent.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbPercent.DropDownListWidth = 40;
            this.cmbPercent.DropDownResizeHandleStyle = Infragistics.Win.DropDownResizeHandleStyle.DiagonalResize;
            this.cmbPercent.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.BackColor2 = System.Drawing.Color.Transparent;
            appearance8.Image = Properties.Resources.SlopePercent;
            valueListItem4.Appearance = appearance8;
            valueListItem4.DataValue = "valueListItem4";
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.BackColor2 = System.Drawing.Color.Transparent;
            appearance9.Image = Properties.Resources.SlopeRatio;
            valueListItem5.Appearance = appearance9;
            valueListItem5.DataValue = "valueListItem5";
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            this.cmbPercent.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            resources.ApplyResources(this.cmbPercent, "cmbPercent");
            this.cmbPercent.Name = "cmbPercent";
            this.cmbPercent.SupportsZooming = false;
            this.cmbPercent.ValueChanged += new System.EventHandler(this.cmbPercent_ValueChanged);
            this.cmbPercent.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbMethod_BeforeDropDownCm);
            this.cmbPercent.AfterCloseUp += new System.EventHandler(this.cmbMethod_AfterCloseUp);
            // 
            // edtSlope
            // 
            resources.ApplyResources(this.edtSlope, "edtSlope");
            this.edtSlope.AutoTabInGrid = false;
            this.edtSlope.BackColor = System.Drawing.Color.Transparent;
            this.edtSlope.ClientAreaText = "";
            this.edtSlope.CursorStyle = Brimeto.Sdk.UI.CursorStyle.CrossHair;
            this.edtSlope.DisplayUnit = Brimeto.Vce.Interfaces.Units.VerticalAngleType.Percentage;
            this.edtSlope.Name = "edtSlope";
            this.edtSlope.TabsNeeded = 0;
            this.edtSlope.UseVisualSnaps = false;
            this.edtSlope.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.EditSlope_ValueChanged);
            // 
            // eleElevation
            // 
            resources.ApplyResources(this.eleElevation, "eleElevation");
            this.eleElevation.AutoTabInGrid = false;
            this.eleElevation.BackColor = System.Drawing.Color.Transparent;
            this.eleElevation.ClientAreaText = "";
            this.eleElevation.CursorStyle = Brimeto.Sdk.UI.CursorStyle.CrossHair;
            this.eleElevation.FormatProperty.SingleRevolutionMode = 2;
            this.eleElevation.Name = "eleElevation";
            this.eleElevation.TabsNeeded = 0;
            this.eleElevation.UseVisualSnaps = true;
            this.eleElevation.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.EditElevation_ValueChanged);
            // 
            // edtForeSlope
            // 
            resources.ApplyResources(this.edtForeSlope, "edtForeSlope");
            this.edtForeSlope.AutoTabInGrid = false;
            this.edtForeSlope.BackColor = System.Drawing.Color.Transparent;
            this.edtForeSlope.ClientAreaText = "";
            this.edtForeSlope.CursorStyle = Brimeto.Sdk.UI.CursorStyle.CrossHair;
            this.edtForeSlope.Name = "edtForeSlope";
            this.edtForeSlope.ShowCircleCursor = false;
            this.edtForeSlope.TabsNeeded = 0;
            this.edtForeSlope.UseVisualSnaps = true;
            this.edtForeSlope.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.EditElevation_ValueChanged);
            this.edtForeSlope.AnchorPointChanged += new System.EventHandler(this.EditForeSlope_AnchorPointChanged);
            // 
            // panelCode
            // 
            resources.ApplyResources(this.panelCode, "panelCode");
            this.panelCode.Name = "panelCode";
            // 
            // InstructionDataCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelCode);
            this.Controls.Add(this.edtSlope);
            this.Controls.Add(this.cmbPercent);
            this.Controls.Add(this.edtForeSlope);
            this.Controls.Add(this.cmbDelta);
            this.Controls.Add(this.eleElevation);
            this.Controls.Add(this.lblSlope);
            this.Controls.Add(this.lblElevation);
            this.Controls.Add(this.edtOffset);
            this.Controls.Add(this.cmbMethod);
            this.Controls.Add(this.icbInsructionType);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.lblOffset);
            this.Controls.Add(this.lblInstructionType);
            this.Name = "InstructionDataCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.cmbMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPercent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
