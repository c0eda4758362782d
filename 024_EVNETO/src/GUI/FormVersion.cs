/*
 * Shows the product name and edition, the bitness and the product and file versions in an about
 * box, filling the labels when the form loads. FormVersion_Load is wired to Load in the designer.
 * It reads these values from the executing assembly and EVNETOApp.AppConstants, and it reports any
 * failure through Message.ErrorFormat.
 */
using System;
using System.Reflection;

using EVNETO.Common;
using EVNETO.Common.Interaction;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.GUI
{
    public partial class FormVersion : FormBase
    {
        public FormVersion()
        {
            InitializeComponent();
        }
        private void FormVersion_Load(object sender, EventArgs e)
        {
            try
            {
                // The executing assembly is the one that holds this form, so the versions shown
                // belong to this module and not to the host process.
                var asm = Assembly.GetExecutingAssembly();
                var asmName = asm.GetName();
                // The designer text is always replaced with the version and edition from
                // EVNETOApp.AppConstants.
                label1.Text = $"IJCAD Electrical {EVNETOApp.AppConstants.AppVersion} {EVNETOApp.AppConstants.AppEdition}";
                var fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(asm.Location);
                // Only X86 gives 32; any other architecture, including MSIL, gives 64. Replace
                // acts on the XX in lblBit's designer text.
                if (asmName.ProcessorArchitecture == System.Reflection.ProcessorArchitecture.X86)
                {
                    lblBit.Text = lblBit.Text.Replace("XX", "32");
                }
                else
                {
                    lblBit.Text = lblBit.Text.Replace("XX", "64");
                }
                // Both values come from the Win32 version resource of the assembly file at
                // asm.Location.
                lblProductVersion.Text = fvi.ProductVersion;
                lblFileVersion.Text = fvi.FileVersion;
            }
            catch (Exception ex)
            {
                // Labels set before the failure keep their new text, and the rest keep their
                // designer text.
                Message.ErrorFormat("バージョン情報取得に失敗しました。\n{0}", ex.Message);
            }
        }
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBit;
        private System.Windows.Forms.Label lblFileVersion;
        private System.Windows.Forms.Label lblProductVersion;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// Disposes the components container if one exists, then the base form.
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

        #endregion
    }
}
