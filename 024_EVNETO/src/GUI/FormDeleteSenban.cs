/*
 * A small modal dialog with one checkbox and OK and Cancel buttons; after it closes, the caller
 * reads the checkbox through IsDeleteKakutei. On Load the checkbox is restored from the per-user
 * ini. Only an OK click writes it back, so cancelling leaves the stored value as it was. The
 * Senban property is neither read nor written inside this class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.ProjectObject;

namespace EVNETO.GUI
{
    /// <summary>
    /// 線番一括削除画面クラス
    /// </summary>
    public class FormDeleteSenban : FormBase
    {
        #region メンバ変数

        private System.ComponentModel.IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private CheckBox cbDeleteKakutei;

        #endregion

        #region プロパティ（デザイナからのみアクセス）

        /// <summary>
        /// 線番
        /// </summary>
        public StyleLineNumber Senban { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 新しいインスタンスを初期化します
        /// </summary>
        public FormDeleteSenban()
        {
            InitializeComponent();
        }

        #endregion

        #region パブリック メソッド（デザイナからのみアクセス）

        /// <summary>
        /// 確定線番を削除するかどうかを返します
        /// </summary>
        /// <returns>確定線番削除時 true, そうでなければ false</returns>
        public bool IsDeleteKakutei()
        {
            // This reads the live checkbox, so after ShowDialog returns it reflects the last state
            // the user set, whether OK or Cancel closed the dialog.
            return this.cbDeleteKakutei.Checked;
        }

        #endregion

        #region コントロールが発生するイベント 及び そのイベントから呼び出されるメソッド

        /// <summary>
        /// The handler is wired to this form's Load event in InitializeComponent.
        /// </summary>
        private void FormSenbanReset_Load(object sender, EventArgs e)
        {
            RestoreFromUserIni();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cancel has no Click handler, so only this path saves the checkbox.
            SaveToUserIni();
        }

        #endregion

        #region プライベート メソッド

        //////////////////////////////////////////////////
        /// ユーザー設定情報の保存
        //////////////////////////////////////////////////

        private void SaveToUserIni()
        {
            SystemManager.Instance.LOGGER.Debug("画面上の値の保存");

            UserIO userio = new UserIO();
            // The section is the form Name and the key is the checkbox Name; checked is stored as
            // 1 and unchecked as 0.
            userio.SetIntValue(this.Name, cbDeleteKakutei.Name, cbDeleteKakutei.Checked ? 1 : 0);
        }

        //////////////////////////////////////////////////
        /// ユーザー設定情報の復元
        //////////////////////////////////////////////////

        private void RestoreFromUserIni()
        {
            SystemManager.Instance.LOGGER.Debug("前回値からの復元");

            UserIO userio = new UserIO();
            // With no stored value the default 0 leaves the box unchecked, and any stored value
            // other than 1, such as 2, also gives unchecked.
            cbDeleteKakutei.Checked = (userio.GetIntValue(this.Name, cbDeleteKakutei.Name, 0) == 1);
        }

        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so in practice only the base dispose
            // runs here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.cbDeleteKakutei = new CheckBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(118, 53);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(32, 53);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // cbDeleteKakutei
            // 
            this.cbDeleteKakutei.AutoSize = true;
            this.cbDeleteKakutei.Location = new Point(41, 21);
            this.cbDeleteKakutei.Name = "cbDeleteKakutei";
            this.cbDeleteKakutei.Size = new Size(124, 16);
            this.cbDeleteKakutei.TabIndex = 0;
            this.cbDeleteKakutei.Text = "確定線番も削除する";
            this.cbDeleteKakutei.UseVisualStyleBackColor = true;
            // 
            // FormDeleteSenban
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(231, 92);
            this.Controls.Add(this.cbDeleteKakutei);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FormDeleteSenban";
            this.Text = "線番一括削除";
            this.Load += new EventHandler(this.FormSenbanReset_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
