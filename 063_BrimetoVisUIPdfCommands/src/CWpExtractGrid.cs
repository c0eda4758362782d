// The extraction wizard's first page (the wizard and CKeyPointsLayer use it), where the cross-section
// frames are drawn on the sheet image. It loads the sheet's image and frames from the wizard data (the sheet's
// CImageInfo) and saves the frames back to it; a frame double-clicked or newly drawn moves the wizard on.
namespace Brimeto.Vis.UI.PdfCommands
{
	using System.Windows.Controls;
	using Brimeto.Vis.Model;
	using Brimeto.Vis.UI.Core;

	public class CWpExtractGrid : CWizardPage
	{
		public CImageViewExtractGrid m_oImageView = new CImageViewExtractGrid();
		protected CImageInfo m_oImageInfo;

		public CWpExtractGrid()
		{
			Content = m_oImageView;
			m_oImageView.EventDoubleClickFrame += _OnFrameChosen;
			m_oImageView.EventNewCrossSectionFrame += _OnFrameChosen;
		}

		public override bool LoadPage(object oWizardData, bool bIsBackButton)
		{
			m_oImageInfo = oWizardData as CImageInfo;
			if (m_oImageInfo == null)
			{
				return false;
			}
			m_sPageTitle = StrongTypedStringTable.CWpExtractGrid_PageTitle;
			m_sPageDescription = StrongTypedStringTable.CWpExtractGrid_PageDescription;
			CResult oResult = m_oImageView.LoadImage(m_oImageInfo, false);
			if (oResult.Failed())
			{
				CMessageBox.ShowError(this, oResult.m_sError);
				return false;
			}
			oResult = m_oImageView.LoadFramesFromImageInfo(true, true);
			if (oResult.Failed())
			{
				CMessageBox.ShowError(this, oResult.m_sError);
				return false;
			}
			return base.LoadPage(oWizardData, bIsBackButton);
		}

		public override bool SavePage(object oWizardData, bool bFinished, bool bIsBackButton)
		{
			CResult oResult = m_oImageView.SaveControlsToFrame();
			if (oResult.Failed())
			{
				CMessageBox.ShowError(this, oResult.m_sError);
				return false;
			}
			return base.SavePage(oWizardData, bFinished, bIsBackButton);
		}

		private void _OnFrameChosen(CCrossSectionFrame oFrame)
		{
			m_oImageView.SelectCrossSectionFrame(oFrame);
			GetWizardDialog()?.OnButtonNext(null, null);
		}
	}
}
