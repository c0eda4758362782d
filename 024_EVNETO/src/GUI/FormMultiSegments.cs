/*
 * Dialog that collects a start position, a spacing value and a wire count for placing several
 * wires, and remembers them between uses. On load, each group's choice and the spacing are read
 * from the user ini file, keyed by form name and control name, with defaults. Pressing OK writes
 * the same keys back, and the button's own DialogResult closes the dialog. Choosing Symbol or Wire
 * as the start position disables the count buttons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EVNETO.Common;
using EVNETO.GUI;
using EVNETO.Common.Ini;

namespace EVNETO.GUI
{
	/// <summary>
	/// FormMultiSegments の概要の説明です。
	/// </summary>
	public class FormMultiSegments : FormBase
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox gBoxStart;
		private System.Windows.Forms.RadioButton rdbV;
		private System.Windows.Forms.RadioButton rdbH;
		private System.Windows.Forms.GroupBox gBoxCount;
		private System.Windows.Forms.RadioButton rdb2;
		private System.Windows.Forms.RadioButton rdb4;
		private System.Windows.Forms.RadioButton rdb3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numSpan;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.RadioButton rdbWire;
		private System.Windows.Forms.RadioButton rdbSymbol;
		private System.Windows.Forms.Panel pnlSpan;

		public FormMultiSegments()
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
		private void FormMultiWire_Load(object sender, System.EventArgs e)
		{
			//iniファイルから初期値取得
			UserIO ui = new UserIO();
			//開始場所
			SetCheck(gBoxStart, ui.GetIntValue(Name, gBoxStart.Name, (int)StartFlg.Horizontal));
			// The stored text is parsed as decimal; a value below the control's Minimum of 0.5 or
			// above its default Maximum of 100 makes the Value setter throw.
			numSpan.Value = decimal.Parse(ui.GetValue(Name, numSpan.Name, "5.0"));
			//配線数
			SetCheck(gBoxCount, ui.GetIntValue(Name, gBoxCount.Name, (int)CountNum.Three));
		}

		/// <summary>
		/// ＯＫボタンクリック時のイベントをハンドルします。
		/// </summary>
		/// <param name="sender">呼出し元</param>
		/// <param name="e">イベントオブジェクト</param>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			//入力値取得
			int start = GetCheck(gBoxStart);
			// The decimal becomes a double through its string form, so for example 2.50 parses to
			// 2.5.
			double span = double.Parse(numSpan.Value.ToString());
			int count = GetCheck(gBoxCount);
			//iniファイルに初期値設定
			UserIO ui = new UserIO();
			//開始場所
			ui.SetIntValue(Name, gBoxStart.Name, start);
			ui.SetDoubleValue(Name, numSpan.Name, span);
			//配線数
			ui.SetIntValue(Name, gBoxCount.Name, count);
		}

		/// <summary>
		/// 開始場所変更時のイベントをハンドルします。
		/// </summary>
		private void rdbStart_CheckedChanged(object sender, EventArgs e)
		{
			if (sender is RadioButton rdb)
			{
				if (rdb.Checked)
				{
					// CheckedChanged also fires for the button being unchecked, so only the newly
					// checked one acts: H or V enables the 2, 3 and 4 buttons, and Symbol or Wire
					// disables them.
					bool wFlg = rdb == rdbH || rdb == rdbV;
					rdb2.Enabled = wFlg;
					rdb3.Enabled = wFlg;
					rdb4.Enabled = wFlg;
				}
			}
		}

		#endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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

 #region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			gBoxStart = new GroupBox();
			pnlSpan = new Panel();
			numSpan = new NumericUpDown();
			label1 = new Label();
			rdbV = new RadioButton();
			rdbH = new RadioButton();
			rdbWire = new RadioButton();
			rdbSymbol = new RadioButton();
			gBoxCount = new GroupBox();
			rdb2 = new RadioButton();
			rdb4 = new RadioButton();
			rdb3 = new RadioButton();
			btnOK = new Button();
			btnCancel = new Button();
			gBoxStart.SuspendLayout();
			pnlSpan.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)numSpan).BeginInit();
			gBoxCount.SuspendLayout();
			SuspendLayout();
			// 
			// gBoxStart
			// 
			gBoxStart.Controls.Add(pnlSpan);
			gBoxStart.Controls.Add(rdbV);
			gBoxStart.Controls.Add(rdbH);
			gBoxStart.Controls.Add(rdbWire);
			gBoxStart.Controls.Add(rdbSymbol);
			gBoxStart.Location = new Point(18, 14);
			gBoxStart.Name = "gBoxStart";
			gBoxStart.Size = new Size(257, 172);
			gBoxStart.TabIndex = 0;
			gBoxStart.TabStop = false;
			gBoxStart.Text = "開始場所";
			// 
			// pnlSpan
			// 
			pnlSpan.Controls.Add(numSpan);
			pnlSpan.Controls.Add(label1);
			pnlSpan.Location = new Point(137, 20);
			pnlSpan.Name = "pnlSpan";
			pnlSpan.Size = new Size(110, 37);
			pnlSpan.TabIndex = 4;
			// 
			// numSpan
			// 
			numSpan.DecimalPlaces = 2;
			numSpan.Location = new Point(43, 9);
			numSpan.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
			numSpan.Name = "numSpan";
			numSpan.Size = new Size(58, 19);
			numSpan.TabIndex = 1;
			numSpan.TextAlign = HorizontalAlignment.Center;
			numSpan.Value = new decimal(new int[] { 5, 0, 0, 0 });
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(8, 11);
			label1.Name = "label1";
			label1.Size = new Size(29, 12);
			label1.TabIndex = 0;
			label1.Text = "間隔";
			// 
			// rdbV
			// 
			rdbV.Appearance = Appearance.Button;
			rdbV.Location = new Point(7, 58);
			rdbV.Name = "rdbV";
			rdbV.Size = new Size(121, 29);
			rdbV.TabIndex = 1;
			rdbV.Tag = "1";
			rdbV.Text = "垂直";
			rdbV.TextAlign = ContentAlignment.MiddleCenter;
			rdbV.UseVisualStyleBackColor = true;
			rdbV.CheckedChanged += new EventHandler(rdbStart_CheckedChanged);
			// 
			// rdbH
			// 
			rdbH.Appearance = Appearance.Button;
			rdbH.Checked = true;
			rdbH.Location = new Point(7, 23);
			rdbH.Name = "rdbH";
			rdbH.Size = new Size(121, 29);
			rdbH.TabIndex = 0;
			rdbH.TabStop = true;
			rdbH.Tag = "0";
			rdbH.Text = "水平";
			rdbH.TextAlign = ContentAlignment.MiddleCenter;
			rdbH.UseVisualStyleBackColor = true;
			rdbH.CheckedChanged += new EventHandler(rdbStart_CheckedChanged);
			// 
			// rdbWire
			// 
			rdbWire.Appearance = Appearance.Button;
			rdbWire.Location = new Point(7, 128);
			rdbWire.Name = "rdbWire";
			rdbWire.Size = new Size(121, 29);
			rdbWire.TabIndex = 3;
			rdbWire.Tag = "3";
			rdbWire.Text = "配線";
			rdbWire.TextAlign = ContentAlignment.MiddleCenter;
			rdbWire.UseVisualStyleBackColor = true;
			rdbWire.CheckedChanged += new EventHandler(rdbStart_CheckedChanged);
			// 
			// rdbSymbol
			// 
			rdbSymbol.Appearance = Appearance.Button;
			rdbSymbol.Location = new Point(7, 93);
			rdbSymbol.Name = "rdbSymbol";
			rdbSymbol.Size = new Size(121, 29);
			rdbSymbol.TabIndex = 2;
			rdbSymbol.Tag = "2";
			rdbSymbol.Text = "シンボル";
			rdbSymbol.TextAlign = ContentAlignment.MiddleCenter;
			rdbSymbol.UseVisualStyleBackColor = true;
			rdbSymbol.CheckedChanged += new EventHandler(rdbStart_CheckedChanged);
			// 
			// gBoxCount
			// 
			gBoxCount.Controls.Add(rdb2);
			gBoxCount.Controls.Add(rdb4);
			gBoxCount.Controls.Add(rdb3);
			gBoxCount.Location = new Point(281, 14);
			gBoxCount.Name = "gBoxCount";
			gBoxCount.Size = new Size(69, 172);
			gBoxCount.TabIndex = 1;
			gBoxCount.TabStop = false;
			gBoxCount.Text = "配線数";
			// 
			// rdb2
			// 
			rdb2.Appearance = Appearance.Button;
			rdb2.Checked = true;
			rdb2.Location = new Point(6, 23);
			rdb2.Name = "rdb2";
			rdb2.Size = new Size(58, 29);
			rdb2.TabIndex = 0;
			rdb2.TabStop = true;
			rdb2.Tag = "2";
			rdb2.Text = "2";
			rdb2.TextAlign = ContentAlignment.MiddleCenter;
			rdb2.UseVisualStyleBackColor = true;
			// 
			// rdb4
			// 
			rdb4.Appearance = Appearance.Button;
			rdb4.Location = new Point(6, 93);
			rdb4.Name = "rdb4";
			rdb4.Size = new Size(58, 29);
			rdb4.TabIndex = 2;
			rdb4.Tag = "4";
			rdb4.Text = "4";
			rdb4.TextAlign = ContentAlignment.MiddleCenter;
			rdb4.UseVisualStyleBackColor = true;
			// 
			// rdb3
			// 
			rdb3.Appearance = Appearance.Button;
			rdb3.Location = new Point(6, 58);
			rdb3.Name = "rdb3";
			rdb3.Size = new Size(58, 29);
			rdb3.TabIndex = 1;
			rdb3.Tag = "3";
			rdb3.Text = "3";
			rdb3.TextAlign = ContentAlignment.MiddleCenter;
			rdb3.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(118, 192);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(64, 30);
			btnOK.TabIndex = 2;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new EventHandler(btnOK_Click);
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(188, 192);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(64, 30);
			btnCancel.TabIndex = 3;
			btnCancel.Text = "キャンセル";
			btnCancel.UseVisualStyleBackColor = true;
			// 
			// FormMultiSegments
			// 
			AutoScaleDimensions = new SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new Size(370, 231);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(gBoxCount);
			Controls.Add(gBoxStart);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Name = "FormMultiSegments";
			Text = "複数配線";
			Load += new System.EventHandler(this.FormMultiWire_Load);
			gBoxStart.ResumeLayout(false);
			pnlSpan.ResumeLayout(false);
			pnlSpan.PerformLayout();
			((System.ComponentModel.ISupportInitialize)numSpan).EndInit();
			gBoxCount.ResumeLayout(false);
			ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// 開始場所
        /// </summary>
        public enum StartFlg
        {
			/// <summary>
			/// Values match the Tags of rdbH (0), rdbV (1), rdbSymbol (2) and rdbWire (3), and
			/// Horizontal is the default passed on load when the ini has no entry.
			/// </summary>
			Horizontal = 0,
			Vertical,
			Symbol,
			Wire
        }

		/// <summary>
		/// 配線数
		/// </summary>
		public enum CountNum
		{
			/// <summary>
			/// Starting at 2 makes each value equal its wire count and the Tag of rdb2, rdb3 or
			/// rdb4; Three is the load default even though the designer checks rdb2.
			/// </summary>
			Two = 2,
			Three,
			Four
		}
	}
}
