/*
 * Shows an image as a passive thumbnail. LoadImage resets the view, lets the base class load the
 * image, then hides both scroll bars and all borders, disables the control and loads its frames.
 * Each frame is disabled and given a tooltip, the view is zoomed to fit, and line data is drawn
 * with a 4-wide DodgerBlue brush.
 */
namespace Brimeto.Vis.UI.PdfCommands;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

[System.ComponentModel.ToolboxItem(false)]
public class CImageViewThumbnail : CImageViewBase {


	public override Brimeto.Vis.Model.CResult LoadImage(CImageInfo oImageInfo, bool    bUseThumbnailImage) {
		this.Reset();
		Brimeto.Vis.Model.CResult oResult = base.LoadImage(oImageInfo, bUseThumbnailImage);
		if (oResult.Failed()) {
			return oResult;
		}

		this.m_oScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
		this.m_oScrollViewer.BorderThickness = new Thickness(0);
		this.m_oScrollViewer.FocusVisualStyle = null;
		this.BorderThickness = new Thickness(0);
		this.IsEnabled = false;
		this.m_oScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
		// Frames are loaded only after the base image succeeded, so GetAllFrames below has frames
		// to iterate.
		oResult = this.LoadFramesFromImageInfo(false, false);

		if (oResult.Failed()) {
			return oResult;
		}
		foreach (CCrossSectionFrame oFrame in this.GetAllFrames()) {
			oFrame.IsEnabled = false;
			oFrame.InitializeToolTip();
		}
		this.ZoomToFit();
		LoadLineData(new SolidColorBrush(Colors.DodgerBlue), 4);
		return Brimeto.Vis.Model.CResult.Success;
	}

	/// <summary>
	/// The empty override makes left clicks on the canvas do nothing in a thumbnail.
	/// </summary>
	protected override void _OnCanvasMouseLeftButtonDown(object sender, MouseButtonEventArgs oMouseArgs) {
	}
}
