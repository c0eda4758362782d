// The cross-section extraction wizard of one sheet (CSourceSheetGallery uses it): drawing the frames
// (CWpExtractGrid), then digitizing the lines of the chosen frame (CWpExtractLineData). It works on the sheet's
// CImageInfo and answers true where it finished.
namespace Brimeto.Vis.UI.PdfCommands
{
	using System.Windows;
	using Brimeto.Vis.UI.Core;

	public class CDlgExtractionWizard : CWizardDialog
	{
		public CDlgExtractionWizard(CImageInfo oImageInfo, Window oOwner)
		{
			Title = StrongTypedStringTable.CDlgExtractionWizard_Title;
			if (oOwner != null && oOwner.IsLoaded)
			{
				Owner = oOwner;
			}
			WizardData = oImageInfo;
			AddPage(new CWpExtractGrid());
			AddPage(new CWpExtractLineData());
		}

		public new bool ShowDialog() => base.ShowDialog() == true;
	}
}
