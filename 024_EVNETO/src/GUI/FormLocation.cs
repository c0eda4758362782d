/*
 * Dialog for choosing a location string and a boundary symbol type to insert. On load it puts the
 * current page's location in the text box. It also fills two list boxes from the current work
 * database: one with the page's locations and one with the whole project's. Picking an entry in
 * either list copies it into the text box. The caller shows the dialog and, after an OK result,
 * reads the choice through GetLocation and GetBoundarySymbolType.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SQLite;
using EVNETO.Common.Ini;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.SQLite;
using EVNETO.GUI;
using EVNETO.ProjectObject;
using EVNETO.PageObject;

namespace EVNETO.GUI
{
    /// <summary>
    /// FormLocation の概要の説明です。
    /// </summary>
    public class FormLocation : FormBase
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLoc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstPageLoc;
        private System.Windows.Forms.ListBox lstProjectLoc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.OpenFileDialog selectSymbolFile;
        private GroupBox gBoxSymbol;
        private RadioButton rdbConnector;
        private RadioButton rdbTanshi;
        private string symbolPath = "";

        public FormLocation()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        #region イベント定義
        /// <summary>
        /// ロード時のイベントをハンドルします。
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void FormLocation_Load(object sender, System.EventArgs e)
        {
            try
            {
                //プロジェクトツリーからページを取得し、ページのロケーションリストを表示 2005/09/01
                PageNode page = SystemManager.Instance.ProjectTreeManager.CurrentPage();
                // Both lists are read from this work database with SQL built by
                // SQLCreater.LocationList, and each row is shown by its LocationNo column.
                DBConnection wDB = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
                //現在のロケーションをテキストボックスに表示
                txtLoc.Text = page.Location;
                //ロケーションリストビューにページのロケーションリストを表示
                lstPageLoc.DisplayMember = "LocationNo";
                // The page id limits this list to the page's own locations, while the -1L passed
                // below fills the project-wide list.
                lstPageLoc.DataSource = wDB.Execute(SQLCreater.LocationList(page.Id.Id));
                // Handlers are attached only after binding, so a selection change raised while a
                // list is being filled does not overwrite the page location just put in txtLoc.
                lstPageLoc.SelectedIndexChanged += new System.EventHandler(this.lstPageLoc_SelectedIndexChanged);
                //プロジェクト全体のロケーションリストを表示 2005/09/01
                lstProjectLoc.DisplayMember = "LocationNo";
                lstProjectLoc.DataSource = wDB.Execute(SQLCreater.LocationList(-1L));
                lstProjectLoc.SelectedIndexChanged += new System.EventHandler(this.lstProjectLoc_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                // A failure here is only logged, and the dialog still opens with whatever was
                // filled before the exception.
                SystemManager.Instance.LOGGER.Debug(ex);
            }
        }

        /// <summary>
        /// 挿入クリック時のイベントをハンドルします。
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            //エラーチェック
            if (txtLoc.Text == string.Empty)
            {
                // An empty location keeps the dialog open; btnOK has no DialogResult of its own,
                // so only the assignment below closes it with OK.
                EVNETO.Common.Interaction.Message.ErrorFormat("{0}を指定して下さい", new string[] { "ロケーション" });
                return;
            }
            //ＯＫクリック
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// ロケーション変更時のイベントをハンドルします。
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void lstPageLoc_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //選択リストが-1の時は処理なし
            if (lstPageLoc.SelectedIndex == -1)
            {
                // SelectedIndex is -1 when the list has no selection, for example an empty result
                // set, and txtLoc is then left as it is; the project list handler keeps the same
                // rule.
                return;
            }
            //選択したロケーションをテキストボックスに表示
            txtLoc.Text = lstPageLoc.Text;
        }

        /// <summary>
        /// ロケーション変更時のイベントをハンドルします。
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void lstProjectLoc_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //選択リストが-1の時は処理なし
            if (lstProjectLoc.SelectedIndex == -1)
            {
                return;
            }
            //選択したロケーションをテキストボックスに表示
            txtLoc.Text = lstProjectLoc.Text;
        }
        #endregion

        /// <summary>
        /// ロケーション文字列を取得
        /// </summary>
        /// <returns></returns>
        public string GetLocation()
        {
            // The caller reads this after the dialog closes with OK, and gets whatever the text
            // box holds, whether typed or picked from a list.
            return txtLoc.Text;
        }

        public string GetSymbolPath()
        {
            return symbolPath;
        }

        public string GetBoundarySymbolType()
        {
            // rdbTanshi starts checked and both buttons sit in one group box, so one of them is
            // checked; any state other than Connector yields the Tanshi type.
            if (rdbConnector.Checked)
            {
                return LocBoxBoundarySymbolManager.SymbolTypeConnector;
            }
            else
            {
                return LocBoxBoundarySymbolManager.SymbolTypeTanshi;
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, and base.Dispose then
            // disposes the form and its controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            label2 = new Label();
            btnCancel = new Button();
            btnOK = new Button();
            txtLoc = new TextBox();
            label1 = new Label();
            lstPageLoc = new ListBox();
            lstProjectLoc = new ListBox();
            label3 = new Label();
            selectSymbolFile = new OpenFileDialog();
            gBoxSymbol = new GroupBox();
            rdbConnector = new RadioButton();
            rdbTanshi = new RadioButton();
            gBoxSymbol.SuspendLayout();
            SuspendLayout();
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 15);
            label2.Name = "label2";
            label2.Size = new Size(58, 12);
            label2.TabIndex = 1;
            label2.Text = "ロケーション";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(159, 163);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(80, 30);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "閉じる";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnOK.Location = new Point(73, 163);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(80, 30);
            btnOK.TabIndex = 4;
            btnOK.Text = "挿入";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtLoc
            // 
            txtLoc.ImeMode = ImeMode.NoControl;
            txtLoc.Location = new Point(76, 12);
            txtLoc.Name = "txtLoc";
            txtLoc.Size = new Size(128, 19);
            txtLoc.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 36);
            label1.Name = "label1";
            label1.Size = new Size(35, 12);
            label1.TabIndex = 1;
            label1.Text = "ページ";
            // 
            // lstPageLoc
            // 
            lstPageLoc.FormattingEnabled = true;
            lstPageLoc.ItemHeight = 12;
            lstPageLoc.Location = new Point(12, 51);
            lstPageLoc.Name = "lstPageLoc";
            lstPageLoc.Size = new Size(93, 100);
            lstPageLoc.TabIndex = 1;
            // 
            // lstProjectLoc
            // 
            lstProjectLoc.FormattingEnabled = true;
            lstProjectLoc.ItemHeight = 12;
            lstProjectLoc.Location = new Point(111, 51);
            lstProjectLoc.Name = "lstProjectLoc";
            lstProjectLoc.Size = new Size(93, 100);
            lstProjectLoc.TabIndex = 2;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(109, 36);
            label3.Name = "label3";
            label3.Size = new Size(56, 12);
            label3.TabIndex = 1;
            label3.Text = "プロジェクト";
            // 
            // selectSymbolFile
            // 
            selectSymbolFile.DefaultExt = "png";
            selectSymbolFile.Filter = "CAD図面|*.dwg";
            selectSymbolFile.Title = "端子シンボル選択";
            // 
            // gBoxSymbol
            // 
            gBoxSymbol.Controls.Add(rdbConnector);
            gBoxSymbol.Controls.Add(rdbTanshi);
            gBoxSymbol.Location = new Point(210, 36);
            gBoxSymbol.Name = "gBoxSymbol";
            gBoxSymbol.Size = new Size(89, 115);
            gBoxSymbol.TabIndex = 3;
            gBoxSymbol.TabStop = false;
            gBoxSymbol.Text = "シンボル";
            // 
            // rdbConnector
            // 
            rdbConnector.Appearance = Appearance.Button;
            rdbConnector.Location = new Point(8, 65);
            rdbConnector.Name = "rdbConnector";
            rdbConnector.Size = new Size(73, 28);
            rdbConnector.TabIndex = 0;
            rdbConnector.Tag = "1";
            rdbConnector.Text = "コネクタ";
            rdbConnector.TextAlign = ContentAlignment.MiddleCenter;
            rdbConnector.UseVisualStyleBackColor = true;
            // 
            // rdbTanshi
            // 
            rdbTanshi.Appearance = Appearance.Button;
            rdbTanshi.Checked = true;
            rdbTanshi.Location = new Point(8, 31);
            rdbTanshi.Name = "rdbTanshi";
            rdbTanshi.Size = new Size(73, 28);
            rdbTanshi.TabIndex = 0;
            rdbTanshi.TabStop = true;
            rdbTanshi.Tag = "0";
            rdbTanshi.Text = "端子";
            rdbTanshi.TextAlign = ContentAlignment.MiddleCenter;
            rdbTanshi.UseVisualStyleBackColor = true;
            // 
            // FormLocation
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(313, 197);
            Controls.Add(gBoxSymbol);
            Controls.Add(lstProjectLoc);
            Controls.Add(lstPageLoc);
            Controls.Add(txtLoc);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(label3);
            Controls.Add(label1);
            Controls.Add(label2);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "FormLocation";
            Text = "ロケーション";
            Load += new System.EventHandler(this.FormLocation_Load);
            gBoxSymbol.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
