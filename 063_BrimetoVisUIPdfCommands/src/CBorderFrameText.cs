// A value written on one side of a cross-section frame, knowing which side it is on (CCrossSectionFrame and
// CImageViewExtract use it). Assumed values are shown in italics.
namespace Brimeto.Vis.UI.PdfCommands
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;

	public class CBorderFrameText : Border
	{
		protected TextBlock m_oText = new TextBlock { Margin = new Thickness(2, 0, 2, 0) };

		public CBorderFrameText(FRAMETEXTPOSITION nPosition)
		{
			FrameTextPosition = nPosition;
			Background = Brushes.White;
			BorderBrush = Brushes.Black;
			BorderThickness = new Thickness(1);
			Child = m_oText;
		}

		public FRAMETEXTPOSITION FrameTextPosition { get; }

		public string Text => m_oText.Text;

		public void SetValue(string sValue, bool bIsAssumed)
		{
			m_oText.Text = sValue ?? string.Empty;
			m_oText.FontStyle = bIsAssumed ? FontStyles.Italic : FontStyles.Normal;
		}
	}
}
