/*
 * A user control for picking a base attribute and an attribute name from the M_Attribute table of
 * the master database and editing the values listed for that attribute in a grid. AttributeLoad
 * fills the base combo; choosing a base refills the name combo, and choosing a name rebuilds the
 * grid from the info columns of the matching row and then applies the saved values.
 * GetAttributeInfo reads the selections and grid values back into an AttributeInfo. Each rebuild
 * raises CmbAttKind_SelectedIndexChanged with the non-empty prompts and, for the PAGE category,
 * the converted prompts of the matching PROJECT attribute.
 */
using EVNETO;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.Interaction;
using EVNETO.Common.SQLite;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Message = EVNETO.Common.Interaction.Message;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.GUI
{
    public class UserCtrlAttribute : UserControl
    {
        public event CmbAttKind_SelectedIndexChangedEventHandler CmbAttKind_SelectedIndexChanged;
        public delegate void CmbAttKind_SelectedIndexChangedEventHandler(CmbAttKind_SelectedIndexChangedEventArgs e);
        public class CmbAttKind_SelectedIndexChangedEventArgs : EventArgs
        {
            /// <summary>
            /// items holds the non-empty prompts of the chosen attribute in column order;
            /// parentItems stays null unless the category is PAGE and the PROJECT lookup found a
            /// row.
            /// </summary>
            public string[] items;
            public string[] parentItems;
        }

        private string _category = "";
        private AttributeInfo _info;
        private string[] _parentItems;

        /// <summary>
        /// True until the first name change, so SetParentItems runs only once; later base or name
        /// changes keep the parent items from that first selection.
        /// </summary>
        bool bInit = true;

        private IContainer components = null;
        private GroupBox groupBoxAtt;
        private Label label8;
        private DataGridView gridAtt;
        public ComboBox cmbAttName;
        private Label label1;
        public ComboBox cmbBaseName;
        private DataGridViewTextBoxColumn ClmID;
        private DataGridViewTextBoxColumn ClmPrompt;
        private DataGridViewTextBoxColumn ClmValue;

        public UserCtrlAttribute()
        {
            InitializeComponent();
        }

        // 属性ロード
        public void AttributeLoad(string kindCode, AttributeInfo info, long baseId = -1)
        {
            // Category and info are stored for the change handlers, which can fire when the base
            // combo is rebound below.
            _category = kindCode;
            _info = info;

            string strSQL;

            // -1 lists every prompt base; a specific base ID with no matching row falls back to
            // that full list instead of binding an empty table.
            if (baseId == -1) {
                strSQL = $"SELECT InfoName, BaseID FROM M_Attribute WHERE Category = 'Prompt';";
            }
            else {
                strSQL = $"SELECT InfoName, BaseID FROM M_Attribute WHERE Category = 'Prompt' AND BaseID = {baseId};";
            }

            DataTable table = EVNETOApp.SystemManager.Instance.MasterDB.Execute(strSQL);

            if (baseId != -1 && table.Rows.Count == 0) {
                strSQL = $"SELECT InfoName, BaseID FROM M_Attribute WHERE Category = 'Prompt';";
                table = EVNETOApp.SystemManager.Instance.MasterDB.Execute(strSQL);
            }

            // Binding can fire the base handler and then the name handler, which rebuild the grid
            // before SetAttributeInfo selects the saved base and name.
            cmbBaseName.DataSource = new BindingSource(table, null);
            SetAttributeInfo(_info);
        }

        // 属性情報を取得
        public void GetAttributeInfo(ref AttributeInfo info)
        {
            // IDs are copied only when a selection exists, so a null SelectedValue keeps the
            // info's previous IDs.
            if (cmbBaseName.SelectedValue != null) {
                info.BaseID = (long)cmbBaseName.SelectedValue;
            }
            if (cmbAttName.SelectedValue != null) {
                info.InfoID = (long)cmbAttName.SelectedValue;
            }
            info.InfoName = cmbAttName.Text;

            // Values fill a fixed 50-slot array indexed by grid row, hidden rows included, so slot
            // i stays aligned with info column i+1; slots beyond the grid stay null.
            string[] vs = new string[50];
            for (int i = 0; i < gridAtt.Rows.Count; i++) {

                string str = "";

                if (gridAtt[ClmValue.Name, i].Value != null) {
                    str = gridAtt[ClmValue.Name, i].Value.ToString();
                }

                vs[i] = str;
            }

            info.InfoList = vs.ToList();
        }

        // 属性情報を反映
        public void SetAttributeInfo(AttributeInfo info)
        {
            // Index変更時に、cmbAttName_SelectedIndexChangedは非同期の為、gridに入る値が取れないため、ここで行う。
            if (string.IsNullOrEmpty(info.InfoName))
                return;

            // The base is set first so the name combo is rebound with that base's names before the
            // name text is selected.
            cmbBaseName.SelectedValue = info.BaseID;
            cmbAttName.Text = info.InfoName;

            SetAttributeValue(info);
        }

        private void SetAttributeValue(AttributeInfo info)
        {
            // Only rows with a prompt get a value, and a missing InfoList entry becomes empty,
            // e.g. 3 saved values on 5 prompted rows fill rows 0 to 2 and blank rows 3 and 4.
            for (int i = 0; i < gridAtt.Rows.Count; i++) {
                if (!string.IsNullOrEmpty(gridAtt[ClmPrompt.Name, i].Value.ToString())) {

                    string text = "";

                    if (info.InfoList.Count > i) {
                        text = info.InfoList[i];
                    }

                    gridAtt[ClmValue.Name, i].Value = text;
                }
            }
        }

        // SQL文字列リテラル用にシングルクォートをエスケープ
        private static string EscapeSql(string value)
        {
            // Doubling single quotes lets category and name text sit inside the quoted SQL
            // literals; null passes through as null.
            return value?.Replace("'", "''");
        }

        // 属性基本区分変更時
        private void cmbBaseName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Names are limited to the current category and the chosen base; rebinding the name
            // combo can fire the name handler.
            string strSQL = string.Format(
                "SELECT InfoName, InfoID FROM M_Attribute WHERE Category = '{0}' AND BaseID = {1};",
                EscapeSql(_category),
                cmbBaseName.SelectedValue);

            DataTable table = EVNETOApp.SystemManager.Instance.MasterDB.Execute(strSQL);
            cmbAttName.DataSource = new BindingSource(table, null);
        }

        // 属性名変更時
        private void cmbAttKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {
                // The grid is cleared first, so a name with no matching row leaves it empty.
                gridAtt.Rows.Clear();

                List<string> vs = new List<string>();

                if (bInit) {
                    bInit = false;
                    SetParentItems(_category);
                }

                string strSQL = string.Format(
                    "SELECT {0} FROM M_Attribute WHERE Category = '{1}' AND BaseID = {2} AND InfoName = '{3}';",
                    SQLCreater.InfoFields(50),
                    EscapeSql(_category),
                    cmbBaseName.SelectedValue,
                    EscapeSql(cmbAttName.Text));

                DataTable table = EVNETOApp.SystemManager.Instance.MasterDB.Execute(strSQL);

                if (table.Rows.Count <= 0) {
                    return;
                }

                // Each column of the first matching row becomes one grid row numbered col+1; empty
                // prompts are hidden rather than skipped so row indexes keep matching column
                // positions.
                for (int col = 0; col < table.Columns.Count; col++) {
                    string value = table.Rows[0][col].ToString();
                    gridAtt.Rows.Add(col + 1, value);

                    if (string.IsNullOrEmpty(value)) {
                        // 配線.Approachのみ使用する
                        gridAtt.Rows[col].Visible = false;
                    } else {
                        vs.Add(value);
                    }
                }

                // Saved values are reapplied after the rebuild, then listeners receive the visible
                // prompts.
                SetAttributeValue(_info);

                var e2 = new CmbAttKind_SelectedIndexChangedEventArgs()
                {
                    items = vs.ToArray(),
                    parentItems = _parentItems
                };

                CmbAttKind_SelectedIndexChanged(e2);

            } catch (Exception ex) {
                Message.Error(ex);
            }
        }

        private void SetParentItems(string kindCode)
        {
            // Only the PAGE category has parent items; they come from the PROJECT row with the
            // same base and name, with empty columns dropped.
            if (!kindCode.Equals("PAGE"))
                return;

            try {
                List<string> vs = new List<string>();

                string strSQL = string.Format(
                    "SELECT {0} FROM M_Attribute WHERE Category = '{1}' AND BaseID = {2} AND InfoName = '{3}';",
                    SQLCreater.InfoFields(50),
                    "PROJECT",
                    cmbBaseName.SelectedValue,
                    EscapeSql(cmbAttName.Text)
                );
                DataTable table = EVNETOApp.SystemManager.Instance.MasterDB.Execute(strSQL);

                if (table.Rows.Count <= 0) {
                    return;
                }

                for (int col = 0; col < table.Columns.Count; col++) {
                    string value = table.Rows[0][col].ToString();

                    if (!string.IsNullOrEmpty(value)) {
                        vs.Add(value);
                    }
                }

                _parentItems = vs.ToArray();

                // The parent prompts are converted in place with the project flag set.
                ConvertItems(ref _parentItems, true);

            } catch (Exception ex) {
                Message.Error(ex);
            }
        }

        /// <summary>
        /// 配列中の文字列を変更可能な文字列に変換します。
        /// </summary>
        /// <param name="bProj">プロジェクトかどうか</param>
        public void ConvertItems(ref string[] items, bool bProj)
        {
            // A null or empty array is left as it is; otherwise each element is replaced in place
            // by WireNoUtils.ConvertItem.
            if (items == null || !items.Any())
                return;

            for (int i = 0; i < items.Length; i++)
            {
                WireNoUtils.ConvertItem(ref items[i], bProj);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box holding the two drop-down lists and a three-column grid whose
        /// hidden ClmID column shows the row number; the base combo's value is BaseID and the name
        /// combo's is InfoID, which GetAttributeInfo casts to long.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            this.groupBoxAtt = new GroupBox();
            this.label1 = new Label();
            this.cmbBaseName = new ComboBox();
            this.label8 = new Label();
            this.cmbAttName = new ComboBox();
            this.gridAtt = new DataGridView();
            this.ClmID = new DataGridViewTextBoxColumn();
            this.ClmPrompt = new DataGridViewTextBoxColumn();
            this.ClmValue = new DataGridViewTextBoxColumn();
            this.groupBoxAtt.SuspendLayout();
            ((ISupportInitialize)this.gridAtt).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxAtt
            // 
            this.groupBoxAtt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxAtt.Controls.Add(this.label1);
            this.groupBoxAtt.Controls.Add(this.cmbBaseName);
            this.groupBoxAtt.Controls.Add(this.label8);
            this.groupBoxAtt.Controls.Add(this.cmbAttName);
            this.groupBoxAtt.Controls.Add(this.gridAtt);
            this.groupBoxAtt.Location = new Point(3, 3);
            this.groupBoxAtt.Name = "groupBoxAtt";
            this.groupBoxAtt.Size = new Size(394, 389);
            this.groupBoxAtt.TabIndex = 0;
            this.groupBoxAtt.TabStop = false;
            this.groupBoxAtt.Text = "属性";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "基本属性";
            // 
            // cmbBaseName
            // 
            this.cmbBaseName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbBaseName.DisplayMember = "InfoName";
            this.cmbBaseName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBaseName.FormattingEnabled = true;
            this.cmbBaseName.Location = new Point(90, 18);
            this.cmbBaseName.Name = "cmbBaseName";
            this.cmbBaseName.Size = new Size(285, 20);
            this.cmbBaseName.TabIndex = 1;
            this.cmbBaseName.ValueMember = "BaseID";
            this.cmbBaseName.SelectedIndexChanged += new EventHandler(this.cmbBaseName_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(15, 46);
            this.label8.Name = "label8";
            this.label8.Size = new Size(53, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "属性情報";
            // 
            // cmbAttName
            // 
            this.cmbAttName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbAttName.DisplayMember = "InfoName";
            this.cmbAttName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAttName.FormattingEnabled = true;
            this.cmbAttName.Location = new Point(90, 43);
            this.cmbAttName.Name = "cmbAttName";
            this.cmbAttName.Size = new Size(285, 20);
            this.cmbAttName.TabIndex = 3;
            this.cmbAttName.ValueMember = "InfoID";
            this.cmbAttName.SelectedIndexChanged += new EventHandler(this.cmbAttKind_SelectedIndexChanged);
            // 
            // gridAtt
            // 
            this.gridAtt.AllowUserToAddRows = false;
            this.gridAtt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.gridAtt.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.gridAtt.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridAtt.Columns.AddRange(new DataGridViewColumn[] {
            this.ClmID,
            this.ClmPrompt,
            this.ClmValue});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.gridAtt.DefaultCellStyle = defaultCellStyle;
            this.gridAtt.EditMode = DataGridViewEditMode.EditOnEnter;
            this.gridAtt.Location = new Point(90, 69);
            this.gridAtt.Name = "gridAtt";
            this.gridAtt.RowHeadersVisible = false;
            this.gridAtt.RowTemplate.Height = 21;
            this.gridAtt.Size = new Size(285, 314);
            this.gridAtt.TabIndex = 4;
            // 
            // ClmID
            // 
            this.ClmID.HeaderText = "Info";
            this.ClmID.Name = "ClmID";
            this.ClmID.ReadOnly = true;
            this.ClmID.Visible = false;
            // 
            // ClmPrompt
            // 
            this.ClmPrompt.HeaderText = "属性";
            this.ClmPrompt.Name = "ClmPrompt";
            this.ClmPrompt.ReadOnly = true;
            // 
            // ClmValue
            // 
            this.ClmValue.HeaderText = "属性値";
            this.ClmValue.Name = "ClmValue";
            this.ClmValue.Width = 150;
            // 
            // UserCtrlAttribute
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxAtt);
            this.Name = "UserCtrlAttribute";
            this.Size = new Size(399, 393);
            this.groupBoxAtt.ResumeLayout(false);
            this.groupBoxAtt.PerformLayout();
            ((ISupportInitialize)this.gridAtt).EndInit();
            this.ResumeLayout(false);
        }
    }
}
