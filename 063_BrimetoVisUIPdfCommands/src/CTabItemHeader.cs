// The header of a line's tab (CWpExtractLineData uses it), showing the layer name (editable) and
// keeping the line's data; UpdateChartOnTab redraws the tab's profile chart from the line's points.
namespace Brimeto.Vis.UI.PdfCommands
{
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Shapes;

	public class CTabItemHeader : StackPanel
	{
		public CLineData m_oLineData;
		public TextBlock m_oLabel = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
		protected TextBox m_oEdit = new TextBox { Visibility = Visibility.Collapsed, MinWidth = 60 };
		protected Polyline m_oChart = new Polyline { Stroke = Brushes.DodgerBlue, StrokeThickness = 1, Width = 40, Height = 16, Stretch = Stretch.Fill };
		protected TabItem m_oTabItem;

		public CTabItemHeader(CLineData oLineData)
		{
			m_oLineData = oLineData;
			Orientation = Orientation.Horizontal;
			Children.Add(m_oChart);
			Children.Add(m_oLabel);
			Children.Add(m_oEdit);
			m_oEdit.LostFocus += (s, e) => _EndEdit();
		}

		/// <summary>Keeps the tab the header belongs to.</summary>
		public void InitializeBinding(TabItem oTabItem)
		{
			m_oTabItem = oTabItem;
		}

		/// <summary>Opens the layer name for editing.</summary>
		public void ForceEditMode()
		{
			m_oEdit.Text = m_oLabel.Text;
			m_oLabel.Visibility = Visibility.Collapsed;
			m_oEdit.Visibility = Visibility.Visible;
			m_oEdit.Focus();
			m_oEdit.SelectAll();
		}

		/// <summary>Redraws the small chart of the line's points (canvas positions) on the tab.</summary>
		public void UpdateChartOnTab()
		{
			m_oChart.Points = new PointCollection(m_oLineData.m_oPoints.Select(p => new Point(p.m_nX, p.m_nY)));
		}

		private void _EndEdit()
		{
			if (m_oEdit.Visibility != Visibility.Visible)
				return;
			m_oLabel.Text = m_oEdit.Text;
			m_oLineData.m_sLayerName = m_oEdit.Text;
			m_oEdit.Visibility = Visibility.Collapsed;
			m_oLabel.Visibility = Visibility.Visible;
		}
	}
}
