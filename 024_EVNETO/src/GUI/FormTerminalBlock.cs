/*
 * Lets the user pick an existing terminal block from a read-only grid, or type a new one, and
 * returns the entered values as a new TerminalInfo. The constructor copies the given terminals,
 * and OnLoad binds them to the grid and selects the first row. Each row selection then copies that
 * row into the edit fields. OK reads the fields back into Info and Show1stTag, so callers should
 * read both only after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    public partial class FormTerminalBlock : FormBase
    {
        /// <summary>
        /// Holds the constructor's terminals; OnLoad wraps this list in a BindingList for the grid
        /// rather than copying it.
        /// </summary>
        private List<TerminalInfo> _terminals = new List<TerminalInfo>();

        /// <summary>
        /// Taken from checkBox1 only when OK is pressed; it stays false otherwise.
        /// </summary>
        public bool Show1stTag { get; private set; }
        /// <summary>
        /// Null until OK is pressed; it is then a new object built from the fields, never one of
        /// the grid's rows.
        /// </summary>
        public TerminalInfo Info { get; private set; }

        public FormTerminalBlock(IEnumerable<TerminalInfo> terminals)
        {
            InitializeComponent();
            // Replaces the designer caption so the label matches the 製造元 column header that
            // TerminalInfo gives Maker.
            this.labelMaker.Text = "製造元";
            this.labelCatalogNo.Text = "型番";
            // AddRange enumerates the sequence once here, so later changes to the caller's
            // sequence do not reach the grid; a null argument throws.
            this._terminals.AddRange(terminals);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The grid generates columns from TerminalInfo's browsable properties, using
            // DisplayName as the header, so NextNumber gets no column.
            BindingList<TerminalInfo> source = new BindingList<TerminalInfo>(this._terminals);
            this.gridItems.DataSource = source;
            this.gridItems.FillColumns(null);

            if (this.gridItems.Rows.Count > 0)
            {
                // Clearing the current cell before selecting row 0 makes SelectionChanged fire
                // with that single row, which fills the fields from the first terminal.
                this.gridItems.CurrentCell = null;
                this.gridItems.Rows[0].Selected = true;
            }
            else
            {
                // With no terminals nothing fills the fields, so the start number falls back to 1.
                nudStart.Value = Convert.ToDecimal(1);
            }
        }

        #region イベント

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // For example, selecting a row with NextNumber 5 and then editing the tag yields an
            // Info with the edited tag and NextNumber 5, and the row object itself is left
            // unchanged.
            Info = new TerminalInfo();
            Info.Tag = textBoxTag.Text;
            Info.Location = textBoxLocation.Text;
            // nudStart shows no decimal places, so its value converts to a whole number.
            Info.NextNumber = Convert.ToInt32(nudStart.Value);
            Info.Maker = textBoxMaker.Text;
            Info.CatalogNo = textBoxCatalogNo.Text;
            this.Show1stTag = this.checkBox1.Checked;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonCatalog_Click(object sender, EventArgs e)
        {
            // Opens the catalog in selection mode with the argument JIS. Only an OK result with a
            // selected record overwrites the maker and catalog number, and the using block
            // disposes the dialog either way.
            using (Catalog.FormCatalog f = new Catalog.FormCatalog("JIS"))
            {
                f.IsSelectMode = true;
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    if (f.SelectedCatalogRecord != null)
                    {
                        textBoxMaker.Text = f.SelectedCatalogRecord.Maker;
                        textBoxCatalogNo.Text = f.SelectedCatalogRecord.CatalogNo;
                    }
                }
            }
        }
        #endregion

        private void gridItems_SelectionChanged(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected; an empty selection leaves the fields as
            // they are.
            if (this.gridItems.SelectedRows != null && gridItems.SelectedRows.Count == 1)
            {
                // DataBoundItem is the TerminalInfo from the bound list; the as cast leaves t null
                // for any other item.
                TerminalInfo t = gridItems.SelectedRows[0].DataBoundItem as TerminalInfo;
                if (t != null)
                {
                    this.textBoxTag.Text = t.Tag;
                    this.textBoxLocation.Text = t.Location;
                    // nudStart's maximum is raised to fit NextNumber. NextNumber must not be below
                    // the minimum, 0 by default, or the Value setter throws.
                    decimal next = Convert.ToDecimal(t.NextNumber);
                    if (next > this.nudStart.Maximum)
                    {
                        this.nudStart.Maximum = next;
                    }
                    this.nudStart.Value = next;
                    this.textBoxMaker.Text = t.Maker;
                    this.textBoxCatalogNo.Text = t.CatalogNo;
                }
            }
        }

        /// <summary>
        /// Disposes the components container if one exists, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelTag;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.Label labelMaker;
        private System.Windows.Forms.Label labelCatalogNo;
        private System.Windows.Forms.TextBox textBoxTag;
        private System.Windows.Forms.TextBox textBoxLocation;
        private System.Windows.Forms.NumericUpDown nudStart;
        private System.Windows.Forms.TextBox textBoxMaker;
        private System.Windows.Forms.TextBox textBoxCatalogNo;
        private System.Windows.Forms.Button buttonCatalog;
        private System.Windows.Forms.DataGridView gridItems;
        private System.Windows.Forms.CheckBox checkBox1;
        #endregion

        /// <summary>
        /// Row type for the grid and result type of the dialog; Browsable and DisplayName decide
        /// which properties become columns and what their headers read.
        /// </summary>
        public class TerminalInfo
        {
            [Browsable(true)]
            [DisplayName("端子台番号")]
            public string Tag { get; set; }
            [Browsable(true)]
            [DisplayName("ロケーション")]
            public string Location { get; set; }
            [Browsable(true)]
            [DisplayName("製造元")]
            public string Maker { get; set; }
            [Browsable(true)]
            [DisplayName("型番")]
            public string CatalogNo { get; set; }
            /// <summary>
            /// Hidden from the grid, this value seeds nudStart when its row is selected and carries
            /// the chosen start number back in Info.
            /// </summary>
            [Browsable(false)]
            public int NextNumber { get; set; }
        }
    }
}
