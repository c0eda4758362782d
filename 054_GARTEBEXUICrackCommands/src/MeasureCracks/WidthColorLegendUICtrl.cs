/*
 * Shows the crack width color legend of the current project as an editable grid bound to a
 * BindingList of WidthColorViewModel rows, filled from CracksDisplaySettings when the control
 * loads. Adding, removing or moving a row, or invoking the handler attached to a view model, runs
 * OnChangeFlags, which writes the whole list back into the project's display settings inside a
 * transaction and marks every crack element in the world view for redraw. ChangedFlag is true only
 * while that save runs, so RefreshGrid does not reload the grid in the middle of it. The nested
 * ColorColumn, ColorCell and ColorEditingControl let the color column show and edit a Color
 * through a color selector. A keystroke filter, a data error handler and validation clamping keep
 * the width cells numeric.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Sdk.UserInterfaces;
using GARTEBEX.UI.CrackCommands.TotalStationViewer.ViewModels;

namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
    public class WidthColorLegendUICtrl : UserControl
    {
        // Constants
        const int colorcolumn = 2;
        /// <summary>
        /// Index of the check box column, which is added first to the grid's columns in
        /// InitializeComponent.
        /// </summary>
        const int crackvisiblecolumn = 0;
        /// <summary>
        /// Number of rows ChangeTableViewIndex treats as one visible page when scrolling a moved
        /// row into view.
        /// </summary>
        const int maxrowsperpage = 7;

        // Variables
        private BindingList<WidthColorViewModel> Model;
        /// <summary>
        /// Its Caption labels the transaction begin mark in SaveWidthColorSettings; the
        /// parameterless constructor leaves it null.
        /// </summary>
        private ICommand UIComponent;
        /// <summary>
        /// Read by RefreshGrid to skip reloading while OnChangeFlags is saving.
        /// </summary>
        private bool ChangedFlag = false;
        private IContainer components = null;

        /// <summary>
        /// The binding is set up after InitializeComponent so the designer columns exist; their
        /// DataPropertyName values map them onto the view model properties.
        /// </summary>
        public WidthColorLegendUICtrl()
        {
            this.InitializeComponent();
            this.UIComponent = null;

            Model = new BindingList<WidthColorViewModel>();
            dataGridView.DataSource = Model;
            // Rows can then only be created through the add button, which also saves them.
            dataGridView.AllowUserToAddRows = false;
            // Two decimal display for the width cells, e.g. 0.3 shows as "0.30"; ColorCell clears
            // this format for the color column.
            dataGridView.DefaultCellStyle.Format = "f2";
        }

        /// <summary>
        /// Runs the default constructor first, then stores the command whose caption names the save
        /// transactions.
        /// </summary>
        public WidthColorLegendUICtrl(ICommand cmdUI) : this() => this.UIComponent = cmdUI;
       

        // Load of Control
        private void WidthColorLegendUICtrl_Load(object sender, EventArgs e)
        {
            // Clearing comes before the design mode check, so the designer shows an empty grid and
            // a reload through RefreshGrid never duplicates rows.
            Model.Clear();
            if (this.DesignMode == true) return;

            UIProject thisProject = BrimetoOffice.TheOffice.CurrentProject;
            Project theVCEProject = thisProject?.VceCoreProject;

            // One row per stored color setting, kept in the stored order, which
            // SaveWidthColorSettings writes back unchanged.
            foreach (var setting in CracksDisplaySettings.ProvideCollection(theVCEProject).ColorSettings)
                Model.Add(new WidthColorViewModel(setting.WidthS, setting.WidthE, setting.Color, setting.Visible));
            // Plain assignment replaces any handler a view model already had, so each loaded row
            // saves through OnChangeFlags exactly once per notification.
            foreach (var viewModel in Model)
                viewModel.ViewModelChanged = new EventHandler(this.OnChangeFlags);
        }
       

        // Get textbox text appropriate color.
        private Color GetTextForeColor(int index)
        {
            // Text color chosen from the row's color so the name stays readable on the colored
            // background.
            Color thisColor = Model[index].WidthColor;

            // Check the brightness of the color.
            uint percieved_brightness = (uint)(thisColor.R * 0.299 + thisColor.G * 0.587 + thisColor.B * 0.114);
            // Weighted sum of the channels: pure red (255,0,0) gives 76 and gets white text,
            // yellow (255,255,0) gives 225 and gets black text.
            if (percieved_brightness <= 170)
                return Color.FromArgb(255, 255, 255);

            return Color.FromArgb(0, 0, 0);
        }


        // Event Handlers
        /// <summary>
        /// This event handler updates the display colors of the width color grid dataGridView
        /// </summary>
        private void WidthColor_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the color column yields Color values; other cells leave formatting to the grid.
            // The color is also copied back into the row's view model.
            if (e.Value is Color)
                Model[e.RowIndex].WidthColor = (Color)e.Value;
            else
                return;

            // Selection colors match the normal ones so highlighting a row does not hide its
            // legend color.
            e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = this.GetTextForeColor(e.RowIndex);
            e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = (Color)e.Value;

            // When the color matches a known color, its name replaces the value as the displayed
            // text; otherwise the Color itself is left for the grid to format.
            Color knownColor = Brimeto.Vce.Graphics.BrimetoColor.GetKnownColor((Color)e.Value);
            // Show the name of the color if it is a known color.
            if (knownColor != Color.Empty)
                e.Value = Brimeto.Vce.Graphics.BrimetoColor.GetName(knownColor);
        }

        /// <summary>
        /// Width Color Add button (+) Click handler. Adds a row that duplicates the last row.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            if (Model.Count > 0)
            {
                // The new row copies the last row's values into a separate view model, so editing
                // one does not change the other.
                WidthColorViewModel DuplicateRowData = Model[Model.Count - 1];
                Model.Add(new WidthColorViewModel(DuplicateRowData.WidthS,
                    DuplicateRowData.WidthE, 
                    DuplicateRowData.WidthColor, 
                    DuplicateRowData.CrackVisible));
            }
            else
                Model.Add(new WidthColorViewModel());

            // The change is saved at once, before the button states are refreshed.
            this.OnChangeFlags(null, EventArgs.Empty);
            this.UpdateAddRemoveButtons();
        }

        /// <summary>
        /// Width Color Remove button (-) Click handler. Deletes the currently selected rows. If no row
        /// is selected afterwards, the last row is selected. Fires only if more than one row exists.
        /// </summary>
        private void RemButton_Click(object sender, EventArgs e)
        {
            // Nothing is removed while the grid holds one row or none.
            if (dataGridView.Rows.Count > 1)
            {
                // Walking the selected rows from the end of the collection means each removal only
                // affects entries already visited.
                for (int i = dataGridView.SelectedRows.Count - 1; i >= 0; i--)
                {
                    // Removing a row from the bound grid also removes its view model from Model.
                    dataGridView.Rows.RemoveAt(dataGridView.SelectedRows[i].Index);
                }
                this.OnChangeFlags(null, EventArgs.Empty);

                // With the selection gone, the last remaining row is selected so the move and
                // remove buttons have a target.
                if (dataGridView.SelectedRows.Count == 0)
                {
                    if (dataGridView.RowCount != 0)
                    {
                        dataGridView.Rows[dataGridView.RowCount - 1].Selected = true;
                    }
                }

                this.UpdateAddRemoveButtons();
            }
        }

        /// <summary>
        /// Width Color Move Up button (^) Click handler. Swaps the currently selected row with the one 
        /// above it. Fires if only one row is selected.
        /// </summary>
        private void UpButton_Click(object sender, EventArgs e)
        {
            if (dataGridView.SelectedRows.Count == 1)
            {
                // Up and down moves need exactly one selected row; the first row cannot move up.
                int selRowIndex = dataGridView.SelectedRows[0].Index;
                if (selRowIndex != 0)
                {
                    WidthColorViewModel selRow = (dataGridView.SelectedRows[0].DataBoundItem as WidthColorViewModel);
                    // The same instance is inserted one place higher, then its old entry, now
                    // shifted down one, is removed. Example: A,B,C with C at 2 becomes A,C,B,C,
                    // then removing index 3 leaves A,C,B.
                    Model.Insert(selRowIndex - 1, selRow);
                    dataGridView.Rows.RemoveAt(selRowIndex + 1);

                    // Select the new row.
                    if (dataGridView.SelectedRows.Count != 0)
                        dataGridView.SelectedRows[0].Selected = false;
                    // The moved row now sits at selRowIndex - 1 and is selected there before the
                    // buttons, the save and the scroll position are updated.
                    dataGridView.Rows[selRowIndex - 1].Selected = true;
                    this.UpdateAddRemoveButtons();
                    this.OnChangeFlags(null, EventArgs.Empty);
                    this.ChangeTableViewIndex();
                }
            }
        }

        /// <summary>
        /// Width Colors Move Down button (v) Click handler. Swaps the currently selected row with the one 
        /// below it. Fires if only one row is selected.
        /// </summary>
        private void DownButton_Click(object sender, EventArgs e)
        {
            if (dataGridView.SelectedRows.Count == 1)
            {
                int selRowIndex = dataGridView.SelectedRows[0].Index;
                // The last row cannot move down.
                if (selRowIndex != dataGridView.Rows.Count - 1)
                { 
                    WidthColorViewModel selRow = (dataGridView.SelectedRows[0].DataBoundItem as WidthColorViewModel);
                    // Inserting two places on and then removing the old index moves the row down
                    // one. Example: A,B,C with A at 0 becomes A,B,A,C, then removing index 0
                    // leaves B,A,C with A at 1.
                    Model.Insert(selRowIndex + 2, selRow);
                    this.dataGridView.Rows.RemoveAt(selRowIndex);

                    // Select the new row.
                    if (dataGridView.SelectedRows.Count != 0)
                        dataGridView.SelectedRows[0].Selected = false;
                    dataGridView.Rows[selRowIndex + 1].Selected = true;
                    this.OnChangeFlags(null, EventArgs.Empty);
                    this.UpdateAddRemoveButtons();
                    this.ChangeTableViewIndex();
                }
            }
        }

        /// <summary>
        /// Handle during editing start of a row cell. Attaches the keystroke filter to the width text cells.
        /// Fires after a cell has been selected for edit, but before there is a chance to edit it.
        /// </summary>
        /// <param name="sender">The DataGridView object where the cell is being edited.</param>
        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The keystroke filter is attached to the text box editor of every column whose index
            // differs from colorcolumn; the check box column has no text box editor.
            if ((sender as DataGridView).CurrentCell.ColumnIndex != colorcolumn)
                if (e.Control is DataGridViewTextBoxEditingControl)
                    (e.Control as DataGridViewTextBoxEditingControl).KeyPress += new KeyPressEventHandler(this.CheckForIllegalCrackWidthKeystroke);
        }

        /// <summary>
        /// Use to handle the click on the cell as a means to capture the click on the column
        /// </summary>
        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView sendingDataGridView = sender as DataGridView;
            // Committing the check box edit on click, and on double click through the same
            // handler, sends the new value to the view model at once instead of when the cell is
            // left.
            if (sendingDataGridView.CurrentCell.ColumnIndex == crackvisiblecolumn)
                if (sendingDataGridView.IsCurrentCellDirty)
                    sendingDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Used to "type" filter the input to restrict to only correct values of ".0123456789" with
        /// no more than a single "." and a limit of 4 to the right of the "."
        /// </summary>
        private void CheckForIllegalCrackWidthKeystroke(object sender, KeyPressEventArgs e)
        {
            // Exclude non-numeric, non-period keystrokes for width values. Backspace is allowed.
            if (".0123456789\b".IndexOf(e.KeyChar) < 0)
            {
                // Each of the three checks can only set Handled and none clears it, so a key
                // blocked by one check stays blocked.
                e.Handled = true;
            }

            DataGridViewTextBoxEditingControl thisCtrl = sender as DataGridViewTextBoxEditingControl;

            // Only allow one period.
            if (thisCtrl.Text.Contains("."))
            {
                // Blocks a second period whatever the selection, even when the selected text holds
                // the existing period.
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
            }

            // Only allow four numbers after the period if no text is highlighted.
            if (thisCtrl.Text.Contains("."))
            {
                // Example: with "0.1234" and nothing selected, every key but backspace is refused,
                // including digits typed before the period, since the caret position is not
                // checked.
                int periodLocation = thisCtrl.Text.IndexOf(".");
                if (thisCtrl.Text.Substring(periodLocation + 1).Length == 4)
                {
                    if (thisCtrl.SelectedText.Length == 0 && e.KeyChar != '\b')
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Handle the data entry error. An emptied cell is reset to a default value.
        /// </summary>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // When the entry text is empty, the cell is given "0.3" so the failed conversion does
            // not leave it empty.
            DataGridView dgv = (DataGridView)sender;
            if (dgv != null)
                if (dgv.EditingControl.Text == "")
                    dgv.CurrentCell.Value = "0.3";
        }

        /// <summary>
        /// Handle the cell validated event.
        /// Used to limit and round off the width number when edited.
        /// </summary>
        private void dataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (dgv.SelectedCells.Count != 0)
            {
                // Only parsed double values are limited. Example: 120 becomes 99.0 and is then
                // rounded by CracksFunction.RoundCrackWidth with a step of 0.05.
                if (dgv.CurrentCell.Value is double)
                {
                    if ((double)dgv.CurrentCell.Value > 99.0)
                        dgv.CurrentCell.Value = 99.0;
                    dgv.CurrentCell.Value = CracksFunction.RoundCrackWidth((double)dgv.CurrentCell.Value, 0.05);
                }
            }
        }

        /// <summary>
        /// Updates the editing buttons after a mouse click in the grid.
        /// </summary>
        private void dataGridView_MouseUp(object sender, MouseEventArgs e) => this.UpdateAddRemoveButtons();

        /// <summary>
        /// This paints the image of the move up button, scaled to the size of the button.
        /// </summary>
        private void UpButton_Paint(object sender, PaintEventArgs e)
        {
            // The image is loaded on each paint and drawn at 85% of the button size, centered.
            // Example: a 20x20 button gets a 17x17 image at 10 - 8 = 2 on each axis.
            Image mmlButtonImage = ThemeManager.GetImage(this.GetType().Assembly,
                "GARTEBEX.UI.CrackCommands.Resources.addbutton.gif",
                false);

            Size buttonClientSize = this.UpButton.Size;
            int imageHeight = (int)(buttonClientSize.Height * 0.85);
            int imageWidth = (int)(buttonClientSize.Width * 0.85);

            e.Graphics.DrawImage(mmlButtonImage,
                buttonClientSize.Width / 2 - imageWidth / 2,
                buttonClientSize.Height / 2 - imageHeight / 2,
                imageWidth, imageHeight);
        }

        /// <summary>
        /// This paints the image of the move down button, scaled to the size of the button.
        /// </summary>
        private void DownButton_Paint(object sender, PaintEventArgs e)
        {
            Image mmlButtonImage = ThemeManager.GetImage(this.GetType().Assembly,
                "GARTEBEX.UI.CrackCommands.Resources.deletebutton.gif",
                false);

            // Same sizing and centering as the up button, using this button's size.
            Size buttonClientSize = this.DownButton.Size;
            int imageHeight = (int)(buttonClientSize.Height * 0.85);
            int imageWidth = (int)(buttonClientSize.Width * 0.85);

            e.Graphics.DrawImage(mmlButtonImage,
                buttonClientSize.Width / 2 - imageWidth / 2,
                buttonClientSize.Height / 2 - imageHeight / 2,
                imageWidth, imageHeight);
        }

        /// <summary>
        /// Saves the settings while the ChangeFlag of the control is set.
        /// </summary>
        private void OnChangeFlags(object sender, EventArgs e)
        {
            // The flag covers only the save, so any RefreshGrid call made while saving leaves the
            // grid as it is.
            this.ChangedFlag = true;
            this.SaveWidthColorSettings();
            this.ChangedFlag = false;
        }


        // Public Utils
        /// <summary>
        /// Refreshes the data source.
        /// </summary>
        public void RefreshGrid()
        {
            // Reloads by running the load handler again, which clears the grid and rebuilds it
            // from the project settings.
            if (!this.ChangedFlag)
                this.WidthColorLegendUICtrl_Load(null, EventArgs.Empty);
        }

        /// <summary>
        /// Save the settings kept in the grid back to the display settings of the active
        /// project.
        /// </summary>
        public void SaveWidthColorSettings()
        {
            // Exit if there is no active project.
            if (BrimetoOffice.TheOffice.CurrentProject is null)
                return;

            // Get the global Settings.
            Project theProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            // The world view is looked up before anything is written, so without one the settings
            // stay untouched.
            WorldView theWorldview = theProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WORLD_VIEW) as WorldView;

            // Exit if there is no worldview to service within the project.
            if (theWorldview is null)
                return;

            // The wait cursor stays up for the write and the redraw marking.
            using (var changeCursor = new PostWaitCursor())
            {
                CracksDisplaySettings CrackDisplaySettings = CracksDisplaySettings.ProvideCollection(theProject);

                // Clear out the old settings in the active project and add in the new ones from the grid.
                Brimeto.Vce.Core.ITransactionControl theTransactionCtrl = theProject.TransactionManager;
                // The begin and end marks group the clear and re-add into one unit in the
                // project's transaction manager, labeled with the command's caption.
                theTransactionCtrl.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.Component, this.UIComponent.Caption);
                using (Brimeto.Vce.Core.TransactMethodCall m = new Brimeto.Vce.Core.TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)theTransactionCtrl))
                {
                    // The old settings are replaced by the grid rows in grid order, so the row
                    // order set by the move buttons is stored.
                    CrackDisplaySettings.ClearColorSetting();
                    foreach (WidthColorViewModel viewModel in this.Model)
                        CrackDisplaySettings.AddColorSetting(new CracksColorSetting(viewModel.WidthS, viewModel.WidthE, viewModel.WidthColor, viewModel.CrackVisible));
                    m.Commit();
                }
                theTransactionCtrl.AddEndMark(Brimeto.Vce.Core.CommandGranularity.Component);

                // Marking happens between pausing and resuming the graphics cache; each element of
                // the world view that is a CrackElm is marked dirty, and other elements are
                // skipped.
                theWorldview.PauseGraphicsCache(true);
                foreach (var obs in theWorldview)
                {
                    CrackElm thisCrackElm = obs as CrackElm;
                    if (!(thisCrackElm is null))
                        thisCrackElm.MarkGraphicsDirty();
                }
                theWorldview.PauseGraphicsCache(false);
            }
        }

        /// <summary>
        /// Assures that the selected row is in view.
        /// </summary>
        private void ChangeTableViewIndex()
        {
            // Needs a selected row, which both callers set just before. A row above the first
            // displayed one becomes the first displayed.
            if (dataGridView.FirstDisplayedScrollingRowIndex > dataGridView.SelectedRows[0].Index)
                dataGridView.FirstDisplayedScrollingRowIndex = dataGridView.SelectedRows[0].Index;
            
            // A row a page or more below the first displayed one becomes the last of the page.
            // Example: first 0, selected 7: 0 <= 0, so scrolling starts at 1 and shows rows 1 to
            // 7.
            if (dataGridView.FirstDisplayedScrollingRowIndex <= dataGridView.SelectedRows[0].Index - maxrowsperpage)
                dataGridView.FirstDisplayedScrollingRowIndex = dataGridView.SelectedRows[0].Index - maxrowsperpage + 1;
        }

        /// <summary>
        /// Enables the editing buttons according to the selection in the grid.
        /// </summary>
        private void UpdateAddRemoveButtons()
        {
            DataGridView aView = this.dataGridView;

            // Up and down are enabled only for a single selection, with up off on the first row
            // and down off on the last.
            if (aView.SelectedRows.Count == 1)
            {
                this.UpButton.Enabled = true;
                this.DownButton.Enabled = true;
                if (aView.SelectedRows[0].Index == 0)
                {
                    this.UpButton.Enabled = false;
                }
                if (aView.SelectedRows[0].Index == aView.Rows.Count - 1)
                {
                    this.DownButton.Enabled = false;
                }
            }
            else
            {
                this.DownButton.Enabled = false;
                this.UpButton.Enabled = false;
            }
            // Remove is disabled only when exactly one row exists; any other count enables it.
            if (aView.Rows.Count == 1)
            {
                this.remButton.Enabled = false;
                return;
            }
            this.remButton.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls are released by the
            // base class.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The order of the AddRange call sets the column indices used by the
        /// constants: check box 0, start width 1, end width 2, color 3. Each header text is taken
        /// from the column name after resources are applied.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidthColorLegendUICtrl));
            this.dataGridView = new DataGridView();
            this.CrackVisible = new DataGridViewCheckBoxColumn();
            this.WidthS = new DataGridViewTextBoxColumn();
            this.WidthE = new DataGridViewTextBoxColumn();
            this.WidthColor = new ColorColumn();
            this.DataGridViewButtonPanel = new Panel();
            this.DownButton = new Button();
            this.UpButton = new Button();
            this.remButton = new Button();
            this.addButton = new Button();
            this.EditingButtonsPanel = new Panel();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.DataGridViewButtonPanel.SuspendLayout();
            this.EditingButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView.BackgroundColor = SystemColors.ControlLightLight;
            this.dataGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.CrackVisible,
            this.WidthS,
            this.WidthE,
            this.WidthColor});
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 21;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.WidthColor_CellFormatting);
            this.dataGridView.CellValidated += new DataGridViewCellEventHandler(this.dataGridView_CellValidated);
            this.dataGridView.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            this.dataGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
            this.dataGridView.MouseUp += new MouseEventHandler(this.dataGridView_MouseUp);
            this.dataGridView.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            this.dataGridView.CellContentDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            // 
            // CrackVisible
            // 
            resources.ApplyResources(this.CrackVisible, "CrackVisible");
            this.CrackVisible.DataPropertyName = "CrackVisible";
            this.CrackVisible.HeaderText = this.CrackVisible.Name;
            // 
            // WidthS
            // 
            resources.ApplyResources(this.WidthS, "WidthS");
            this.WidthS.DataPropertyName = "WidthS";
            this.WidthS.HeaderText = this.WidthS.Name;
            // 
            // WidthE
            // 
            resources.ApplyResources(this.WidthE, "WidthE");
            this.WidthE.DataPropertyName = "WidthE";
            this.WidthE.HeaderText = this.WidthE.Name;
            // 
            // WidthColor
            // 
            resources.ApplyResources(this.WidthColor, "WidthColor");
            this.WidthColor.DataPropertyName = "WidthColor";
            this.WidthColor.HeaderText = this.WidthColor.Name;
            // 
            // DataGridViewButtonPanel
            // 
            this.DataGridViewButtonPanel.Controls.Add(this.DownButton);
            this.DataGridViewButtonPanel.Controls.Add(this.UpButton);
            this.DataGridViewButtonPanel.Controls.Add(this.remButton);
            this.DataGridViewButtonPanel.Controls.Add(this.addButton);
            resources.ApplyResources(this.DataGridViewButtonPanel, "DataGridViewButtonPanel");
            this.DataGridViewButtonPanel.Name = "DataGridViewButtonPanel";
            // 
            // DownButton
            // 
            resources.ApplyResources(this.DownButton, "DownButton");
            this.DownButton.Name = "DownButton";
            this.DownButton.UseVisualStyleBackColor = true;
            this.DownButton.Click += new EventHandler(this.DownButton_Click);
            this.DownButton.Paint += new PaintEventHandler(this.DownButton_Paint);
            // 
            // UpButton
            // 
            resources.ApplyResources(this.UpButton, "UpButton");
            this.UpButton.Name = "UpButton";
            this.UpButton.UseVisualStyleBackColor = true;
            this.UpButton.Click += new EventHandler(this.UpButton_Click);
            this.UpButton.Paint += new PaintEventHandler(this.UpButton_Paint);
            // 
            // remButton
            // 
            resources.ApplyResources(this.remButton, "remButton");
            this.remButton.Name = "remButton";
            this.remButton.UseVisualStyleBackColor = true;
            this.remButton.Click += new EventHandler(this.RemButton_Click);
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Name = "addButton";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new EventHandler(this.AddButton_Click);
            // 
            // EditingButtonsPanel
            // 
            this.EditingButtonsPanel.Controls.Add(this.dataGridView);
            resources.ApplyResources(this.EditingButtonsPanel, "EditingButtonsPanel");
            this.EditingButtonsPanel.Name = "EditingButtonsPanel";
            // 
            // WidthColorLegendUICtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.EditingButtonsPanel);
            this.Controls.Add(this.DataGridViewButtonPanel);
            this.Name = "WidthColorLegendUICtrl";
            this.Load += new EventHandler(this.WidthColorLegendUICtrl_Load);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.DataGridViewButtonPanel.ResumeLayout(false);
            this.EditingButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        // Declared in InitializeComponent
        public DataGridView dataGridView;
        public DataGridViewCheckBoxColumn CrackVisible;
        public DataGridViewTextBoxColumn WidthS;
        public DataGridViewTextBoxColumn WidthE;
        public ColorColumn WidthColor;
        private Button addButton;
        private Button UpButton;
        private Button DownButton;
        private Button remButton;
        private Panel EditingButtonsPanel;
        private Panel DataGridViewButtonPanel;

        /// <summary>
        /// Represents a DataGridViewColumn with additional functionality for Color data display.
        /// </summary>
        public class ColorColumn : DataGridViewColumn
        {
            /// <summary>
            /// The column starts with a ColorCell template, so every row's color cell is a
            /// ColorCell.
            /// </summary>
            public ColorColumn() : base(new ColorCell()) { }

            public override DataGridViewCell CellTemplate
            {
                get
                {
                    return base.CellTemplate;
                }

                set
                {
                    // A null template is passed through; any other template whose type ColorCell
                    // cannot be assigned to throws before reaching the base.
                    if (value != null)
                        if (!value.GetType().IsAssignableFrom(typeof(ColorCell)))
                            throw new InvalidCastException("Must be a ColorCell");
                    base.CellTemplate = value;
                }
            }
        }

        /// <summary>
        /// Represents a DataGridViewCell with additional functionality for Color data display.
        /// </summary>
        public class ColorCell : DataGridViewTextBoxCell
        {
            /// <summary>
            /// Clearing the format keeps the grid's "f2" width format away from the color value.
            /// </summary>
            public ColorCell() => Style.Format = "";

            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                // The editor's starting selection is the cell's back color, which
                // WidthColor_CellFormatting set to the row's color.
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                (DataGridView.EditingControl as ColorEditingControl).EditingControlFormattedValue = dataGridViewCellStyle.BackColor;
            }

            public override System.Type EditType { get { return typeof(ColorEditingControl); } }

            public override System.Type ValueType { get { return typeof(System.Drawing.Color); } }

            /// <summary>
            /// New rows start as black in this column.
            /// </summary>
            public override object DefaultNewRowValue { get { return System.Drawing.Color.Black; } }
        }

        /// <summary>
        /// This is the class that allows for the use of the color selector in the width colors grid.
        /// </summary>
        class ColorEditingControl : Brimeto.Vce.UI.Controls.BrimetoColor, IDataGridViewEditingControl
        {
            private DataGridView dataGridView;
            private bool valueChanged = false;
            private int rowIndex;

            /// <summary>
            /// The editor is left out of the tab order.
            /// </summary>
            public ColorEditingControl() : base(true) => TabStop = false;

            public object EditingControlFormattedValue
            {
                get => GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting);
                set
                {
                    try
                    {
                        // A value that is not a Color throws here and the empty catch leaves the
                        // current selection as it was.
                        var newColor = (Color)value;
                        // A known equivalent is preferred so the selector shows its named entry.
                        var predefinedColors = Brimeto.Vce.Graphics.BrimetoColor.GetKnownColor(newColor);
                        if (predefinedColors == Color.Empty)
                            SelectColor(newColor);
                        else
                            SelectColor(predefinedColors);
                    }
                    catch
                    {
                    }
                }
            }

            /// <summary>
            /// The value given to the grid is the name of the selected color with alpha forced to
            /// 255.
            /// </summary>
            public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) =>
                Brimeto.Vce.Graphics.BrimetoColor.GetName(Color.FromArgb(255, SelectedColor.R, SelectedColor.G, SelectedColor.B));

            public virtual void ApplyCellStyleToEditingControl(DataGridViewCellStyle aStyle)
            {
                Font = aStyle.Font;
                // A control cannot take a translucent BackColor by default, so the alpha is forced
                // to 255 and the grid's editing panel gets the same opaque color.
                if (aStyle.BackColor.A < 255)
                {
                    Color setBackColor = System.Drawing.Color.FromArgb(255, aStyle.BackColor);
                    BackColor = setBackColor;
                    dataGridView.EditingPanel.BackColor = setBackColor;
                }
                else
                    BackColor = aStyle.BackColor;
            }

            public int EditingControlRowIndex { get => rowIndex; set => rowIndex = value; }

            /// <summary>
            /// Subtracting PageUp and comparing as unsigned keeps only the eight keys PageUp,
            /// PageDown, End, Home, Left, Up, Right and Down; smaller codes wrap to large numbers.
            /// Other keys go to the editor only when the grid does not want them.
            /// </summary>
            public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey) =>
                ((uint)((key & Keys.KeyCode) - Keys.PageUp) <= 7) || !dataGridViewWantsInputKey;

            /// <summary>
            /// Nothing to prepare, since the selector holds no text to select.
            /// </summary>
            public void PrepareEditingControlForEdit(bool selectAll) { }

            public bool RepositionEditingControlOnValueChange { get => false; }

            public DataGridView EditingControlDataGridView { get => dataGridView; set => dataGridView = value; }

            public bool EditingControlValueChanged { get => valueChanged; set => valueChanged = value; }

            public Cursor EditingPanelCursor { get => Cursor; }

            protected override void ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
            {
                // The flag is set before the base handler runs, then the grid is told the cell is
                // dirty so it reads the new value through GetEditingControlFormattedValue.
                valueChanged = true;
                base.ComboBox_SelectedIndexChanged(sender, e);
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }

    }
}
