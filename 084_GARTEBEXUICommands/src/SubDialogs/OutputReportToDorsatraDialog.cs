/*
 * Collects a document title and two PDF choices in a modal dialog, and exposes them through
 * properties once OK succeeds. The title must not be empty: it is checked when the text box loses
 * focus and again on OK, and typing clears the shown error. The second PDF check box is enabled
 * only while the first is checked. A further dialog, built from the same command object, can be
 * opened over this one.
 */
using GARTEBEX.UI.Commands.Dorsatra;
using System;
using System.Windows.Forms;

namespace GARTEBEX.UI.Commands.SubDialogs
{
	public class OutputReportToDorsatraDialog : Form
	{
		/// <summary>
		/// Used only to build the file dialog opened from buttonDorsatraFile.
		/// </summary>
		private CommandBaseJapan theCommand;

		private string documentTitle = string.Empty;

		private bool allowToConvertToPdf = true;

		private bool convertToPdf;

		private bool openPdf;

		private System.ComponentModel.IContainer components;

		private Brimeto.Vce.UI.Controls.StatusProvider statusProvider1;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.TextBox textTitle;

		private System.Windows.Forms.CheckBox checkPDF;

		private System.Windows.Forms.CheckBox checkPDFAfter;

		private System.Windows.Forms.Button buttonDorsatraFile;

		private System.Windows.Forms.Button btOk;

		private System.Windows.Forms.Button btCancel;

		public string DocumentTitle
		{
			get
			{
				return documentTitle;
			}
			set
			{
				documentTitle = value;
			}
		}

		public bool AllowToConvertToPdf
		{
			get
			{
				return allowToConvertToPdf;
			}
			set
			{
				allowToConvertToPdf = value;
			}
		}

		public bool ConvertToPdf
		{
			get
			{
				return convertToPdf;
			}
			set
			{
				convertToPdf = value;
			}
		}

		public bool OpenPdf
		{
			get
			{
				return openPdf;
			}
			set
			{
				openPdf = value;
			}
		}

		public OutputReportToDorsatraDialog(CommandBaseJapan command)
		{
			InitializeComponent();
			theCommand = command;
		}

		private void textTitle_TextChanged(object sender, EventArgs e)
		{
			// Drops the error while the user types; Leave or OK shows it again if the title is
			// still empty.
			statusProvider1.SetError(textTitle, string.Empty);
		}

		private void textTitle_Leave(object sender, EventArgs e)
		{
			ValidateFields();
		}

		private void checkPDF_CheckedChanged(object sender, EventArgs e)
		{
			checkPDFAfter.Enabled = checkPDF.Checked;
			if (!checkPDF.Checked)
			{
				checkPDFAfter.Checked = false;
			}
		}

		private void buttonDorsatraFile_Click(object sender, EventArgs e)
		{
			ManageDorsatraFileDialog manageDorsatraFileDialog = new ManageDorsatraFileDialog(theCommand);
			// The dialog is shown with this form as owner, and its result is ignored.
			manageDorsatraFileDialog.ShowDialog(this);
		}

		private void btOk_Click(object sender, EventArgs e)
		{
			// If the check fails, the dialog stays open. The properties are filled only here, so
			// callers should read them after an OK result.
			if (ValidateFields())
			{
				DocumentTitle = textTitle.Text;
				ConvertToPdf = checkPDF.Checked;
				OpenPdf = checkPDFAfter.Checked;
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private bool ValidateFields()
		{
			// Clearing first lets a title that is no longer empty remove an earlier error.
			statusProvider1.SetError(textTitle, "");
			if (string.IsNullOrEmpty(textTitle.Text))
			{
				statusProvider1.SetError(textTitle, StrongTypedStringTable.OutputReportToDorsatraDialog_DocumentTitleEmpty);
				return false;
			}
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(OutputReportToDorsatraDialog));
			label1 = new System.Windows.Forms.Label();
			textTitle = new System.Windows.Forms.TextBox();
			checkPDF = new System.Windows.Forms.CheckBox();
			checkPDFAfter = new System.Windows.Forms.CheckBox();
			buttonDorsatraFile = new System.Windows.Forms.Button();
			btOk = new System.Windows.Forms.Button();
			btCancel = new System.Windows.Forms.Button();
			statusProvider1 = new Brimeto.Vce.UI.Controls.StatusProvider(components);
			SuspendLayout();
			componentResourceManager.ApplyResources(label1, "label1");
			label1.Name = "label1";
			componentResourceManager.ApplyResources(textTitle, "textTitle");
			textTitle.Name = "textTitle";
			textTitle.TextChanged += textTitle_TextChanged;
			textTitle.Leave += textTitle_Leave;
			componentResourceManager.ApplyResources(checkPDF, "checkPDF");
			checkPDF.Name = "checkPDF";
			checkPDF.UseVisualStyleBackColor = true;
			checkPDF.CheckedChanged += checkPDF_CheckedChanged;
			componentResourceManager.ApplyResources(checkPDFAfter, "checkPDFAfter");
			checkPDFAfter.Name = "checkPDFAfter";
			checkPDFAfter.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(buttonDorsatraFile, "buttonDorsatraFile");
			buttonDorsatraFile.Name = "buttonDorsatraFile";
			buttonDorsatraFile.UseVisualStyleBackColor = true;
			buttonDorsatraFile.Click += buttonDorsatraFile_Click;
			componentResourceManager.ApplyResources(btOk, "btOk");
			btOk.Name = "btOk";
			btOk.UseVisualStyleBackColor = true;
			btOk.Click += btOk_Click;
			componentResourceManager.ApplyResources(btCancel, "btCancel");
			btCancel.DialogResult = DialogResult.Cancel;
			btCancel.Name = "btCancel";
			btCancel.UseVisualStyleBackColor = true;
			AcceptButton = btOk;
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btCancel;
			Controls.Add(btCancel);
			Controls.Add(btOk);
			Controls.Add(buttonDorsatraFile);
			Controls.Add(checkPDFAfter);
			Controls.Add(checkPDF);
			Controls.Add(textTitle);
			Controls.Add(label1);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "OutputReportToDorsatraDialog";
			ShowIcon = false;
			ShowInTaskbar = false;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
