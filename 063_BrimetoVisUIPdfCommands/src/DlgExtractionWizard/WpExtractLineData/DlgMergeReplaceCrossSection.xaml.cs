/*
 * Shows a prompt passed in by the caller and asks whether to merge or replace a cross section.
 * Both buttons close the dialog with DialogResult true, so callers read bMerge to tell the choices
 * apart.
 */
using System.Windows;
using System.Windows.Controls;
using Brimeto.Vis.UI.Core;

namespace Brimeto.Vis.UI.PdfCommands.DlgExtractionWizard.WpExtractLineData
{
    public partial class DlgMergeReplaceCrossSection : CDialog
    {
        /// <summary>
        /// Stays false unless the merge button was clicked.
        /// </summary>
        public bool bMerge = false;
        public DlgMergeReplaceCrossSection(string sPrompt)
        {
            InitializeComponent();
            txtPrompt.Text = sPrompt;
        }
        private void bntMerge_Click(object sender, RoutedEventArgs e)
        {
            bMerge = true;
            Close();
            this.DialogResult = true; ;
        }
        private void btnReplace_Click(object sender, RoutedEventArgs e)
        {
            bMerge = false;
            Close();
            this.DialogResult = true;
        }

    }
}
