/*
 * Lets the user edit the heatmap colors of the finished report and stores them in the current
 * project's construction command settings. The constructor loads the built-in defaults and the
 * stored setting. Load then builds one grid row per color band from the limits and paints each
 * row's color cell from the stored colors. A color dialog placed beside the form edits single
 * cells, and two buttons reload either the defaults or the colors present when the dialog opened.
 * OK reads the colors back from the cell backgrounds and writes them as a '#'-separated ARGB
 * string inside a project transaction; only colors are written, limits stay at their defaults.
 */
using GARTEBEX.UI.Reports;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands.SubDialogs
{
    public partial class EditFinishedReportColors : Form
    {
        /// <summary>
        /// Built-in defaults from InitializeColorLimits, used by the default-colors button.
        /// </summary>
        private HeatmapColorSetting settings;
        /// <summary>
        /// Setting loaded at construction; it drives the row layout and is what the previous-colors
        /// button restores.
        /// </summary>
        private HeatmapColorSetting m_colorSettingTemp;
        /// <summary>
        /// Receives the edited colors on OK before they are written to the project.
        /// </summary>
        private HeatmapColorSetting m_colorSettingPrevious;
        private int m_nColorCol;
        private int m_nColorButtonCol;

        private const string Key_ColorSettingsFormAttributeName = "FinishedReportCmd_HeatmapColors";

        public EditFinishedReportColors()
        {
            this.InitializeComponent();
            // Sizes the grid to the header plus ten 20-pixel rows and two extra pixels, so the ten
            // default color bands fit without scrolling.
            this.dataGridViewLimits.Height = this.dataGridViewLimits.ColumnHeadersHeight + this.dataGridViewLimits.RowTemplate.Height * 10 + 2;
            settings = InitializeColorLimits();
            m_colorSettingTemp = GetHeatmapColorSetting();
            m_colorSettingPrevious = m_colorSettingTemp;
            // Grid column indexes matching the designer's column order: the color swatch is fourth
            // and the edit button fifth.
            m_nColorCol = 3;
            m_nColorButtonCol = 4;
        }
        #region Events
        private void SubDialogTLSFinishedReportColors_Load(object sender, EventArgs e)
        {
            string sColPercent = StrongTypedStringTable.EditFinishedReportColors_PercentageSeparator;
            string sColEditColor = StrongTypedStringTable.EditFinishedReportColors_EditColorButton;

            // The first band has no lower bound, so its range cell is empty; Limits must be
            // non-empty because First and Last throw on an empty list.
            this.dataGridViewLimits.Rows.Add(m_colorSettingTemp.Limits.First(), sColPercent, "", "", sColEditColor);
            for (int i = 1; i < m_colorSettingTemp.Limits.Count; i++)
            {
                // Each middle row shows its upper limit and the previous limit as the lower bound,
                // e.g. row 1 shows 90 with "50%".
                this.dataGridViewLimits.Rows.Add(m_colorSettingTemp.Limits[i], sColPercent, m_colorSettingTemp.Limits[i - 1].ToString() + "%", "", sColEditColor);
            }
            // The last band has no upper limit; with the nine default limits this makes 1 + 8 + 1
            // = 10 rows, one per default color.
            this.dataGridViewLimits.Rows.Add("", sColPercent, m_colorSettingTemp.Limits.Last().ToString() + "%", "", sColEditColor);
            // Rows must exist before this call, since colors are set by row index.
            LoadColorRows(this.dataGridViewLimits, m_colorSettingTemp.Colors);
        }

        private void dataGridViewLimits_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells only: the background is painted in full but the text in the lower half,
            // leaving the upper half free.
            if (e.RowIndex == -1 && e.ColumnIndex > -1)
            {
                e.PaintBackground(e.CellBounds, false);
                var rect = e.CellBounds;
                rect.Y = rect.Y + e.CellBounds.Height / 2;
                rect.Height = e.CellBounds.Height / 2;
                e.PaintContent(rect);
                // Marks the cell as painted so the grid skips its default header drawing.
                e.Handled = true;
            }
        }

        private void dataGridViewLimits_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rectangleCol = new Rectangle();
            string sPercent = StrongTypedStringTable.EditFinishedReportColors_ColumnHeaderPercent;
            // Header rectangles of the first columns; the overlay spans from column 0's left edge
            // to column 3's left edge.
            var rectColumn = this.dataGridViewLimits.GetCellDisplayRectangle(0, -1, true);
            var rectColumn2 = this.dataGridViewLimits.GetCellDisplayRectangle(1, -1, true);
            this.dataGridViewLimits.GetCellDisplayRectangle(2, -1, true);
            var rectColumn3 = this.dataGridViewLimits.GetCellDisplayRectangle(3, -1, true);
            rectangleCol.X = rectColumn.X + 1;
            rectangleCol.Y = rectColumn.Y + 1;
            // Width stops 3 pixels short of column 3 and the 1-pixel insets keep the header
            // borders visible.
            rectangleCol.Width = rectColumn3.X - rectColumn.X - 3;
            rectangleCol.Height = rectColumn2.Height - 2;
            // Covers the headers of columns 0 to 2 with one filled band, then draws the percent
            // caption into it, left-aligned and vertically centered, so they read as one merged
            // header.
            e.Graphics.FillRectangle(new SolidBrush(this.dataGridViewLimits.ColumnHeadersDefaultCellStyle.BackColor), rectangleCol);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(sPercent, this.dataGridViewLimits.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(this.dataGridViewLimits.ColumnHeadersDefaultCellStyle.ForeColor), rectangleCol, format);
        }

        private void dataGridViewLimits_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var dataGridView = (DataGridView)sender;
            // Only clicks in the button column open the dialog; the swatch cell of the same row is
            // both its start color and its target.
            if (e.ColumnIndex == m_nColorButtonCol)
            {
                using (var dialog = new PositionedColorDialog())
                {
                    dialog.Color = dataGridView[m_nColorCol, e.RowIndex].Style.BackColor;
                    Point point;
                    var screen = Screen.FromControl(this);
                    // Places the dialog right of the form if the form's left edge plus one and a
                    // half form widths lies inside the screen width, e.g. Left 100, Width 400 on a
                    // 1920-wide screen gives 700 < 1920, so the dialog opens at x 500; otherwise
                    // it opens at screen width minus form width.
                    if (this.Left + this.Width * 3 / 2 < screen.Bounds.Width)
                    {
                        point = new Point(this.Left + this.Width, this.Top);
                    }
                    else
                    {
                        point = new Point(screen.Bounds.Width - this.Width, this.Top);
                    }
                    dialog.Position = point;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The color lives only in the cell style until OK copies it out; Cancel
                        // leaves the project setting untouched.
                        dataGridView[m_nColorCol, e.RowIndex].Style.BackColor = dialog.Color;
                    }
                }
            }
        }

        private void BtnConfirmDefaultColors_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(StrongTypedStringTable.EditFinishedReportColors_SetDefaultColorMessage, Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Reloads only the colors from the defaults; the limit rows stay as built at load.
                LoadColorRows(this.dataGridViewLimits, settings.Colors);
            }
        }

        private void buttonSetPreviousColors_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(StrongTypedStringTable.EditFinishedReportColors_SetPreviousColorMessage, Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Restores the colors read from the project when the dialog was constructed.
                LoadColorRows(this.dataGridViewLimits, m_colorSettingTemp.Colors);
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            List<Color> colors = GetDataGridViewColors(this.dataGridViewLimits);
            this.m_colorSettingPrevious.Colors = colors;
            SetHeatmapColorSettings(this.m_colorSettingPrevious);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Color dialog that moves itself to a given screen point when it opens.
        /// </summary>
        private class PositionedColorDialog : Brimeto.Vce.UI.Controls.BrimetoColor.MyColorDialog
        {
            private const int WM_INITDIALOG = 0x0110;
            private const uint SWP_NOSIZE = 0x0001;

            private Point m_Location;

            public Point Position { set => m_Location = value; }

            protected override IntPtr HookProc(IntPtr wnd, int msg, IntPtr wparam, IntPtr lparam)
            {
                if (msg == WM_INITDIALOG)
                {
                    Brimeto.Vis.UI.Core.RECT rect = default;
                    Brimeto.Vis.UI.Core.CWin32.GetWindowRect(wnd, ref rect);
                    // Moves the dialog to the stored position; SWP_NOSIZE makes Windows ignore the
                    // width and height passed, so the size stays unchanged.
                    Brimeto.Vis.UI.Core.CWin32.SetWindowPos(wnd, IntPtr.Zero, m_Location.X, m_Location.Y, rect.Right - rect.Left, rect.Bottom - rect.Top, SWP_NOSIZE);
                    // The init message is consumed here and not passed on to the base hook.
                    return IntPtr.Zero;
                }
                return base.HookProc(wnd, msg, wparam, lparam);
            }
        }

        /// <summary>
        /// Assigns the k-th color to row k's swatch background; with fewer colors than rows the
        /// remaining rows keep their current color.
        /// </summary>
        private void LoadColorRows(DataGridView data, List<Color> colors)
        {
            int row = 0;
            foreach (Color color in colors)
            {
                DataGridView dataGridView = data;
                int colorCol = m_nColorCol;
                int rowIndex = row;
                row = rowIndex + 1;
                dataGridView[colorCol, rowIndex].Style.BackColor = color;
            }
        }
        #endregion

        #region Static methods
        /// <summary>
        /// Collects one color per row in row order, so the list lines up with the bands built at
        /// load; rows never colored give Color.Empty.
        /// </summary>
        private List<Color> GetDataGridViewColors(DataGridView data)
        {
            List<Color> colorList = new List<Color>();
            for (int i = 0; i < data.RowCount; i++)
            {
                colorList.Add(data[m_nColorCol, i].Style.BackColor);
            }
            return colorList;
        }

        /// <summary>
        /// Returns false and writes nothing if no project is open; otherwise wraps the write in a
        /// Move begin/end mark pair around a committed transaction.
        /// </summary>
        private bool SetHeatmapColorSettings(HeatmapColorSetting heatmapColorSettingsToWrite)
        {
            ITransactionControl transactControl = null;
            Project project = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
            if (project == null)
            {
                return false;
            }

            ConstructionCommandsSettings migSettingProvider = ConstructionCommandsSettings.ProvideObject((IProject)project);

            // Setup Transactions
            transactControl = project.TransactionManager;

            // The begin mark is set before the transaction and the end mark after it is disposed,
            // so the settings change is bracketed as a single command named after the dialog's
            // title.
            transactControl.AddBeginMark(CommandGranularity.Move, this.Text);

            using (TransactMethodCall tmc = new TransactMethodCall((ITransactionCollector)transactControl))
            {
                string colorString = GetColorSettingAsString(heatmapColorSettingsToWrite.Colors);
                // set the settings as strings in the corresponding entry of the settings map
                migSettingProvider.SetString("FinishedReportCmd_HeatmapColors", colorString);

                tmc.Commit();
            }

            project.TransactionManager.AddEndMark(CommandGranularity.Move);

            return true;
        }

        /// <summary>
        /// Joins ARGB integers with '#', e.g. [Black, Red] gives "-16777216#-65536"; the trailing
        /// '#' is removed, and an empty list gives an empty string.
        /// </summary>
        private static string GetColorSettingAsString(List<Color> colors)
        {
            string s = string.Empty;
            foreach (Color color in colors)
            {
                s += color.ToArgb().ToString();
                s += "#";
            }
            if (s.Length > 0)
            {
                s = s.Remove(s.Length - 1);
            }
            return s;
        }

        /// <summary>
        /// Reverses GetColorSettingAsString: splits on '#' and skips any piece that is not an
        /// integer, so "-16777216#x#-65536" yields two colors.
        /// </summary>
        static List<Color> GetColorSettingAsTypedObject(string colors)
        {
            var strArray = colors.Split('#');
            var list = new List<Color>();
            for (var index = 0; index < strArray.Length; ++index)
            {
                if (int.TryParse(strArray[index], out var argb))
                    list.Add(Color.FromArgb(argb));
            }
            return list;
        }

        /// <summary>
        /// Same '#'-joined format for limits, e.g. [50, 90] gives "50#90"; double.ToString follows
        /// the current culture.
        /// </summary>
        private static string GetLimitsAsString(List<double> limits)
        {
            string s = string.Empty;
            foreach (var limit in limits)
            {
                s += limit.ToString();
                s += "#";
            }
            if (s.Length > 0)
            {
                s = s.Remove(s.Length - 1);
            }
            return s;
        }

        /// <summary>
        /// Ten colors for nine limits: each color covers one band, below 50, between consecutive
        /// limits, and above 350.
        /// </summary>
        static HeatmapColorSetting InitializeColorLimits()
        {
            return new HeatmapColorSetting()
            {
                Colors = new List<Color>()
                {
                  Color.Black,
                  Color.Red,
                  Color.FromArgb(128, 0, 32),
                  Color.FromArgb(128, 64, 0),
                  Color.Green,
                  Color.FromArgb(0, 128, 0),
                  Color.FromArgb(32, 32, 32),
                  Color.FromArgb(0, 32, 128),
                  Color.Blue,
                  Color.Black
                },
                Limits = new List<double>()
                {
                  50.0,
                  90.0,
                  100.0,
                  110.0,
                  150.0,
                  200.0,
                  250.0,
                  300.0,
                  350.0
                }
            };
        }

        /// <summary>
        /// Starts from the defaults and replaces only the colors, and only when a project is open
        /// and the stored string is non-empty; limits always come from the defaults.
        /// </summary>
        public static HeatmapColorSetting GetHeatmapColorSetting()
        {
            HeatmapColorSetting heatmapColorSetting = InitializeColorLimits();
            Project project = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
            if (project != null)
            {
                string attributeAsString = ConstructionCommandsSettings.ProvideObject((IProject)project).GetString("FinishedReportCmd_HeatmapColors");
                if (!string.IsNullOrEmpty(attributeAsString))
                    heatmapColorSetting.Colors = GetColorSettingAsTypedObject(attributeAsString);
            }
            return heatmapColorSetting;
        }

        /// <summary>
        /// Disposes the component container, if one exists, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.m_icon != null)
                {
                    this.m_icon.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion  
    }
}
