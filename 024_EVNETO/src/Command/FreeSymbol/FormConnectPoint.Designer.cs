namespace EVNETO.Command.FreeSymbol
{
    partial class FormConnectPoint
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            chkBottom = new System.Windows.Forms.RadioButton();
            chkTop = new System.Windows.Forms.RadioButton();
            chkRight = new System.Windows.Forms.RadioButton();
            chkLeft = new System.Windows.Forms.RadioButton();
            btnInsertPnt = new System.Windows.Forms.Button();
            buttonClose = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // chkBottom
            // 
            chkBottom.Appearance = System.Windows.Forms.Appearance.Button;
            chkBottom.Location = new System.Drawing.Point(57, 68);
            chkBottom.Name = "chkBottom";
            chkBottom.Size = new System.Drawing.Size(70, 26);
            chkBottom.TabIndex = 25;
            chkBottom.Tag = "B";
            chkBottom.Text = "下側";
            chkBottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkBottom.UseVisualStyleBackColor = true;
            chkBottom.Click += chkDirection_Click;
            // 
            // chkTop
            // 
            chkTop.Appearance = System.Windows.Forms.Appearance.Button;
            chkTop.Location = new System.Drawing.Point(57, 12);
            chkTop.Name = "chkTop";
            chkTop.Size = new System.Drawing.Size(70, 26);
            chkTop.TabIndex = 26;
            chkTop.Tag = "T";
            chkTop.Text = "上側";
            chkTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkTop.UseVisualStyleBackColor = true;
            chkTop.Click += chkDirection_Click;
            // 
            // chkRight
            // 
            chkRight.Appearance = System.Windows.Forms.Appearance.Button;
            chkRight.Location = new System.Drawing.Point(91, 40);
            chkRight.Name = "chkRight";
            chkRight.Size = new System.Drawing.Size(70, 26);
            chkRight.TabIndex = 24;
            chkRight.Tag = "R";
            chkRight.Text = "右側";
            chkRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkRight.UseVisualStyleBackColor = true;
            chkRight.Click += chkDirection_Click;
            // 
            // chkLeft
            // 
            chkLeft.Appearance = System.Windows.Forms.Appearance.Button;
            chkLeft.Location = new System.Drawing.Point(20, 40);
            chkLeft.Name = "chkLeft";
            chkLeft.Size = new System.Drawing.Size(70, 26);
            chkLeft.TabIndex = 24;
            chkLeft.Tag = "L";
            chkLeft.Text = "左側";
            chkLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkLeft.UseVisualStyleBackColor = true;
            chkLeft.Click += chkDirection_Click;
            // 
            // btnInsertPnt
            // 
            btnInsertPnt.Location = new System.Drawing.Point(12, 142);
            btnInsertPnt.Name = "btnInsertPnt";
            btnInsertPnt.Size = new System.Drawing.Size(75, 23);
            btnInsertPnt.TabIndex = 2;
            btnInsertPnt.Text = "挿入";
            btnInsertPnt.Enabled = false;
            btnInsertPnt.UseVisualStyleBackColor = true;
            btnInsertPnt.Click += btnInsertPnt_Click;
            // 
            // buttonClose
            // 
            buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonClose.Location = new System.Drawing.Point(93, 142);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(75, 23);
            buttonClose.TabIndex = 27;
            buttonClose.Text = "閉じる";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += buttonClose_Click;
            // 
            // FormConnectPoint
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = buttonClose;
            ClientSize = new System.Drawing.Size(183, 177);
            Controls.Add(buttonClose);
            Controls.Add(chkBottom);
            Controls.Add(chkTop);
            Controls.Add(btnInsertPnt);
            Controls.Add(chkRight);
            Controls.Add(chkLeft);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "FormConnectPoint";
            Text = "接続ポイント";
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.RadioButton chkBottom;
        private System.Windows.Forms.RadioButton chkTop;
        private System.Windows.Forms.RadioButton chkRight;
        private System.Windows.Forms.RadioButton chkLeft;
        private System.Windows.Forms.Button btnInsertPnt;
        private System.Windows.Forms.Button buttonClose;
    }
}
