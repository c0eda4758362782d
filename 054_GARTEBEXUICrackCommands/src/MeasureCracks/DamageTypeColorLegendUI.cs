/*
 * Shows the project's damage-area display settings as an editable legend grid and writes edits
 * back to the project. The Load handler copies each DamageAreaSettings entry from
 * CracksDisplaySettings into a BindingList of view models, and that list is the grid's data
 * source. When any row's view model reports a change, SaveDamageTypeColorSettings clears the
 * stored settings, rebuilds them from the list inside an undoable transaction, and marks every
 * DamageArea in the lead WorldView for redraw. The nested ColorColumn, ColorCell and
 * ColorEditingControl types let a grid cell hold a System.Drawing.Color, edit it with a palette
 * picker and display it by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using GARTEBEX.UI.CrackCommands.ViewModels;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;

namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
    public class DamageTypeColorLegendUI : System.Windows.Forms.UserControl
    {
        // private enum order
        private const int VISIBLE = 0;
        /// <summary>
        /// Column index that EditingControlShowing compares with the current cell; text editors in
        /// that column get no numeric key filter.
        /// </summary>
        private const int DAMAGETYPE = 2;
        private const int COLOR = 7;

        /// <summary>
        /// Grid data source, so grid row i is element i; CellFormatting and ColorHelper index it
        /// directly with the grid's RowIndex.
        /// </summary>
        private BindingList<DamageTypeColorViewModel> damageTypeColors;
        /// <summary>
        /// Command whose Caption labels the begin mark of the save transaction; it stays null when
        /// the parameterless constructor is used.
        /// </summary>
        private ICommand commandUI;
        /// <summary>
        /// Set only while DamageType_ViewModelChanged is saving, so RefreshGrid skips reloading
        /// during that save.
        /// </summary>
        private bool disposing;

        public DamageTypeColorLegendUI()
        {
            // Must run first, because it creates dataGridView1 before the list is bound to it.
            InitializeComponent();
            commandUI = null;
            damageTypeColors = new BindingList<DamageTypeColorViewModel>();
            dataGridView1.DataSource = damageTypeColors;
            // With no placeholder new row, every grid RowIndex stays within damageTypeColors.
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.DefaultCellStyle.Format = "";
        }

        public DamageTypeColorLegendUI(ICommand cmdUI)
            : this()
        {
            commandUI = cmdUI;
        }

        private void DamageTypeColorLegendUI_Load(object sender, EventArgs e)
        {
            // Clearing first means a reload replaces the rows rather than appending; in design
            // mode the list stays empty.
            damageTypeColors.Clear();
            if (DesignMode)
                return;

            UIProject project = BrimetoOffice.TheOffice.CurrentProject;
            Project projectCore = project == null ? null : project.VceCoreProject;

            foreach (DamageAreaSettings colorSetting in CracksDisplaySettings.ProvideCollection(projectCore).DamageAreaSettings)
            {
                damageTypeColors.Add(new DamageTypeColorViewModel(
                    colorSetting.Visible,
                    colorSetting.DamageType,
                    colorSetting.DamageColor
                    )
                );
            }

            // Each row is hooked only after the list is filled, so any change to a row afterwards
            // saves all rows.
            foreach (var item in damageTypeColors)
                item.ViewModelChanged = new EventHandler(DamageType_ViewModelChanged);
        }

        /// <summary>
        /// Copies each displayed Color value back into its row's view model. For colors that match
        /// a named color, it paints the cell in that color, picks a contrasting text color, and
        /// shows the name instead of the value. Unnamed colors keep the default style and raw
        /// value.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value is System.Drawing.Color)
            {
                damageTypeColors[e.RowIndex].Color = (System.Drawing.Color)e.Value;
                // Convert Color to known color name before showing in the grid-cell's text field.
                Color knownColor = Brimeto.Vce.Graphics.BrimetoColor.GetKnownColor((System.Drawing.Color)e.Value);
                if (knownColor != System.Drawing.Color.Empty)
                {
                    // Convert Color to the color name before showing it in the list
                    e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = (System.Drawing.Color)e.Value;
                    e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = ColorHelper(e.RowIndex);
                    e.Value = Brimeto.Vce.Graphics.BrimetoColor.GetName(knownColor);
                }
            }
        }

        /// <summary>
        /// Attaches the numeric key filter to text editors in every column except the DAMAGETYPE
        /// index.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (((DataGridView)sender).CurrentCell.ColumnIndex != DAMAGETYPE)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                    ((DataGridViewTextBoxEditingControl)e.Control).KeyPress += new KeyPressEventHandler(Column_KeyPress);
            }
        }

        /// <summary>
        /// Also wired to double clicks. For the VISIBLE column it commits a pending checkbox edit
        /// at once, so the bound value changes on the click rather than when the cell loses focus.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            if ((dataGridView.CurrentCell.ColumnIndex == VISIBLE))
            {
                if (dataGridView.IsCurrentCellDirty)
                    dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Allows backspace, digits and one dot, and at most four digits after the dot unless text
        /// is selected. For example, with "1.2345" in the box, typing 6 is blocked; with "12",
        /// typing a or a second dot is blocked.
        /// </summary>
        private void Column_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\b')
                return;

            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != '.')
                    e.Handled = true;
            }

            DataGridViewTextBoxEditingControl cell = sender as DataGridViewTextBoxEditingControl;

            if (e.KeyChar == '.')
            {
                if (cell.Text.Contains('.'))
                    e.Handled = true;
            }

            if (cell.Text.Contains('.'))
            {
                int dot = cell.Text.IndexOf('.');
                if (cell.Text.Substring(dot + 1).Length == 4)
                {
                    if (cell.SelectedText.Length == 0 && e.KeyChar != '\b')
                        e.Handled = true;
                }
            }
        }

        private void Column_Error(object sender, DataGridViewDataErrorEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            // On a data error with an empty editor, the cell is reset to "0.0" instead of being
            // left empty.
            if (dataGridView != null && dataGridView.EditingControl.Text == "")
                dataGridView.CurrentCell.Value = "0.0";
        }

        /// <summary>
        /// Runs after a cell is validated. A double value is clamped to Constants.MAX_CRACK_WIDTH
        /// and then rounded by CracksFunction.RoundCrackWidth to CRACK_WIDTH_DIGIT_PREC digits.
        /// </summary>
        private void mCrackCellValidating(object sender, EventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            if (dataGridView.SelectedCells.Count != 0)
            {
                if (dataGridView.CurrentCell.Value is double)
                {
                    if ((double)dataGridView.CurrentCell.Value > Constants.MAX_CRACK_WIDTH)
                        dataGridView.CurrentCell.Value = Constants.MAX_CRACK_WIDTH;

                    dataGridView.CurrentCell.Value = CracksFunction.RoundCrackWidth((double)dataGridView.CurrentCell.Value, CracksFunction.CRACK_WIDTH_DIGIT_PREC);
                }
            }
        }

        private void DamageType_ViewModelChanged(object sender, EventArgs e)
        {
            // While the save runs, a RefreshGrid call returns without reloading, so the list the
            // save enumerates is not cleared in the middle of the loop.
            this.disposing = true;
            this.SaveDamageTypeColorSettings();
            this.disposing = false;
        }

        /// <summary>
        /// Reloads the rows from the project settings unless a save is in progress.
        /// </summary>
        public void RefreshGrid()
        {
            if (!disposing)
            {
                this.DamageTypeColorLegendUI_Load(null, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Saves current damage type color settings in the the drawing.
        /// </summary>
        public void SaveDamageTypeColorSettings()
        {
            // Returns without saving when there is no current project or its lead manifold
            // container is not a WorldView. Otherwise commandUI must be set, because its Caption
            // names the undo step.
            ITransactionControl transactionControl = null;
            UIProject project = BrimetoOffice.TheOffice.CurrentProject;
            if (project == null)
                return;

            Project projectCore = project.VceCoreProject;
            WorldView worldView = projectCore.GetMemberContainer(MandatoryContainers.LeadManifold) as WorldView;
            if (worldView == null)
                return;

            using (PostWaitCursor waitCursor = new PostWaitCursor())
            {
                CracksDisplaySettings settings = CracksDisplaySettings.ProvideCollection(projectCore);
                transactionControl = projectCore.TransactionManager;
                // The begin and end marks bracket the clear-and-rebuild as one application
                // command, so a single undo restores the previous settings.
                transactionControl.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.ApplicationCommand, commandUI.Caption);
                using (TransactMethodCall transactionMethodCall = new TransactMethodCall((ITransactionCollector)transactionControl))
                {
                    // Stored settings are replaced wholesale, in grid row order, rather than
                    // merged with the existing ones.
                    settings.ClearDamageSetting();
                    foreach (DamageTypeColorViewModel colorSetting in damageTypeColors)
                    {
                        DamageArea.DamageAreaType damageType = colorSetting.GetDamageType();
                        settings.AddDamageAreaSetting(new DamageAreaSettings(colorSetting.Visibility,
                            damageType,
                            colorSetting.Color));
                    }
                    transactionMethodCall.Commit();
                }
                transactionControl.AddEndMark(Brimeto.Vce.Core.CommandGranularity.ApplicationCommand);

                // Since the number of damage areas is usually small, forcing each to be re-drawn upon each color change
                //  is acceptable and more convenient than trying to compare each setting individually (especially during ")Undo"
                //  operations, during which the application thinks that the settings have not changed.
                worldView.PauseGraphicsCache(true);
                // The graphics cache stays paused while every DamageArea snap-in in the view is
                // marked dirty, then is resumed.
                foreach (ISnapIn snapIn in worldView)
                {
                    DamageArea damageArea = snapIn as DamageArea;
                    if (damageArea != null)
                        damageArea.MarkGraphicsDirty();
                }

                worldView.PauseGraphicsCache(false);
            }
        }

        /// <summary>
        /// Returns black or white text for the row's color, using weighted luminance (R*299 + G*587
        /// + B*114) / 1000. For red (255,0,0) the result is 76, which is not above 127, so the text
        /// is white; for yellow (255,255,0) it is 225, so the text is black.
        /// </summary>
        private Color ColorHelper(int index)
        {
            Color color = this.damageTypeColors[index].Color;
            if ((uint) (((int) color.R * 299 + (int) color.G * 587 + (int) color.B * 114) / 1000) > 127U)
                return System.Drawing.Color.FromArgb(byte.MaxValue, 0, 0, 0);
            else
                return System.Drawing.Color.FromArgb(byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue);
        }

        #region Form Code.

        /// <summary>
        /// Disposes the designer component container only on explicit disposal, then defers to the
        /// base control.
        /// </summary>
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

        /// <summary>
        /// Builds the grid inside a panel. Its three columns bind by DataPropertyName to the view
        /// model's Visibility, DamageType and Color properties, and the handlers above are wired to
        /// grid events here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DamageTypeColorLegendUI));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Visibility = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DamageType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Color = new DamageTypeColorLegendUI.ColorColumn();
            this.packageTool = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.packageTool.SuspendLayout();
            this.SuspendLayout();
            //
            // dataGridView1
            //
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Visibility,
            this.DamageType,
            this.Color});
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 25;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.mCrackCellValidating);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.Column_Error);
            //
            // Visibility
            //
            this.Visibility.DataPropertyName = "Visibility";
            resources.ApplyResources(this.Visibility, "Visibility");
            this.Visibility.HeaderText = this.Visibility.Name;
            //
            // DamageType
            //
            this.DamageType.DataPropertyName = "DamageType";
            resources.ApplyResources(this.DamageType, "DamageType");
            this.DamageType.HeaderText = this.DamageType.Name;
            //
            // Color
            //
            this.Color.DataPropertyName = "Color";
            resources.ApplyResources(this.Color, "Color");
            this.Color.HeaderText = this.Color.Name;
            //
            // packageTool
            //
            this.packageTool.Controls.Add(this.dataGridView1);
            resources.ApplyResources(this.packageTool, "packageTool");
            this.packageTool.Name = "packageTool";
            //
            // DamageTypeColorLegendUI
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.packageTool);
            resources.ApplyResources(this, "$this");
            this.Name = "DamageTypeColorLegendUI";
            this.Load += new System.EventHandler(this.DamageTypeColorLegendUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.packageTool.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.DataGridViewCheckBoxColumn Visibility;
        public System.Windows.Forms.DataGridViewTextBoxColumn DamageType;
        /// <summary>
        /// Column that displays and edits the Color property through ColorCell.
        /// </summary>
        public ColorColumn Color;
        private System.Windows.Forms.Panel packageTool;
        #endregion

        #region DataGridView Column Color

        /// <summary>
        /// Represents the column of grid where users can select colors from a color palette, and shows major colors with name.
        /// </summary>
        public class ColorColumn : DataGridViewColumn
        {
            public ColorColumn() : base(new ColorCell()) { }

            /// <summary>
            /// The setter accepts null, a ColorCell, or any cell type that ColorCell derives from;
            /// any other type throws InvalidCastException.
            /// </summary>
            public override DataGridViewCell CellTemplate
            {
                get                { return base.CellTemplate;                }

                set
                {
                    // Ensure that the cell used for the template is a ColorCell.
                    if (value != null &&
                        !value.GetType().IsAssignableFrom(typeof(ColorCell)))
                    {
                        throw new InvalidCastException("Must be a ColorCell");
                    }
                    base.CellTemplate = value;
                }
            }
        }

        /// <summary>
        /// Represents a cell which allows user to select colors from a color palette, shows color components in its editable textbox area.
        /// </summary>
        public class ColorCell : DataGridViewTextBoxCell
        {
            /// <summary>
            /// An empty format keeps the grid from applying a format string to the Color value.
            /// </summary>
            public ColorCell() : base()
            {
                this.Style.Format = "";
            }

            // Override the Initialize
            // Editing Control method so that the color picker
            // control can be styled to match the
            // adjacent cells, if styling is
            // applied.
            public override void
                InitializeEditingControl(int rowIndex, object
                initialFormattedValue,
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle)
            {
                // Set the value of the editing control to the current cell value.
                base.InitializeEditingControl(rowIndex,
                    initialFormattedValue,
                    dataGridViewCellStyle);
                // The cell's BackColor, which CellFormatting sets to the row's color for named
                // colors, becomes the picker's starting selection.
                ColorEditingControl ctl =
                    DataGridView.EditingControl as ColorEditingControl;

                // Show the cell's background color in the editing control.
                ctl.EditingControlFormattedValue = dataGridViewCellStyle.BackColor;
            }

            /// <summary>
            /// Tells the grid to host ColorEditingControl when this cell is edited.
            /// </summary>
            public override System.Type EditType
            {
                get
                {
                    // Return the type of the editing contol that ColorEditingControl uses.
                    return typeof(ColorEditingControl);
                }
            }

            /// <summary>
            /// Cell values are Color, so CellFormatting receives a Color in e.Value for this
            /// column.
            /// </summary>
            public override System.Type ValueType
            {
                get
                {
                    // Return the type of the value that ColorEditingControl contains.
                    return typeof(System.Drawing.Color);
                }
            }

            /// <summary>
            /// Used by the grid for a new row's value; the placeholder row is off here.
            /// </summary>
            public override object DefaultNewRowValue
            {
                get
                {
                    // Use black as the default value.
                    return System.Drawing.Color.Black;

                }
            }
        }

        /// <summary>
        /// Palette picker adapted to act as the grid's in-cell editor for ColorCell.
        /// </summary>
        private class ColorEditingControl : Brimeto.Vce.UI.Controls.BrimetoColor, System.Windows.Forms.IDataGridViewEditingControl
        {
            public ColorEditingControl()
                : base(true)
            {
                // Kept out of the tab order so Tab moves between grid cells rather than into the
                // picker.
                this.TabStop = false;
            }
            public object EditingControlFormattedValue
            {
                get
                {
                    return this.GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting);
                }
                set
                {
                    // A named-color match selects that palette entry; otherwise the raw color is
                    // tried. Any exception from the cast or the selection is ignored, so the
                    // current selection stays unchanged.
                    try
                    {
                        Color knowColor;
                        if ((knowColor = Brimeto.Vce.Graphics.BrimetoColor.GetKnownColor((Color)value)) != System.Drawing.Color.Empty)
                            this.SelectColor(knowColor);
                        else
                            this.SelectColor((Color)value);
                    }
                    catch
                    {
                        // FB59999: Color not found in palette error.
                    }
                }
            }
            public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
            {
                // Forces alpha to 255, so the name returned is that of the opaque selected color.
                return Brimeto.Vce.Graphics.BrimetoColor.GetName(System.Drawing.Color.FromArgb(255, this.SelectedColor.R, this.SelectedColor.G, this.SelectedColor.B));
            }

            /// <summary>
            /// Copies the cell font and background. A partly transparent background is made opaque,
            /// and in that case it is also applied to the grid's editing panel.
            /// </summary>
            public virtual void ApplyCellStyleToEditingControl(System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle)
            {
                Color opaqueColor;
                this.Font = dataGridViewCellStyle.Font;
                opaqueColor = System.Drawing.Color.FromArgb(byte.MaxValue, dataGridViewCellStyle.BackColor);
                if (dataGridViewCellStyle.BackColor.A < byte.MaxValue)
                {
                    this.EditingControlDataGridView.EditingPanel.BackColor = opaqueColor;
                    this.BackColor = opaqueColor;
                }
                else
                    this.BackColor = dataGridViewCellStyle.BackColor;
            }
            public int EditingControlRowIndex { get; set; }

            public bool EditingControlWantsInputKey(System.Windows.Forms.Keys key, bool dataGridViewWantsInputKey)
            {
                // Let the BrimetoColor control handle the special key processing it normally does.
                Keys iKey = key & Keys.KeyCode;
                // Arrow keys always stay with the picker; any other key goes to the picker only
                // when the grid does not want it.
                if (iKey == Keys.Left || iKey == Keys.Right || iKey == Keys.Up || iKey == Keys.Down)
                    return true;

                return !dataGridViewWantsInputKey;
            }

            public void PrepareEditingControlForEdit(bool selectAll)
            {
                // No preparation needs to be done.
            }

            /// <summary>
            /// The editor keeps its position and size when the value changes.
            /// </summary>
            public bool RepositionEditingControlOnValueChange { get { return false; } }

            public System.Windows.Forms.DataGridView EditingControlDataGridView { get; set; }

            public bool EditingControlValueChanged { get; set; }

            public System.Windows.Forms.Cursor EditingPanelCursor { get { return base.Cursor; } }

            // Event method that responds to the ComboBox control's SelectedIndexChanged event from our base class
            protected override void ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
            {
                // Flags the change and marks the grid cell dirty before the base handler runs, so
                // the grid commits the newly picked color.
                this.EditingControlValueChanged = true;
                this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
                base.ComboBox_SelectedIndexChanged(sender, e);
            }
        }
        #endregion // DataGridView Column Color

    }
}
