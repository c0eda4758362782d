// The pop-up shown while a point marker is dragged (CLineLayer uses it), giving the point's offset and
// elevation and the slopes to its neighbours.
namespace Brimeto.Vis.UI.PdfCommands
{
	using System.Windows;
	using System.Windows.Controls;

	public class CPopupMarkerDrag : Border
	{
		public CMarker m_oMarker;
		public Label m_oLabelOffsetValue = new Label();
		public Label m_oLabelElevationValue = new Label();
		public Label m_oLabelSlopeLeftValue = new Label();
		public Label m_oLabelSlopeRightValue = new Label();

		public CPopupMarkerDrag()
		{
			var oGrid = new Grid();
			oGrid.ColumnDefinitions.Add(new ColumnDefinition());
			oGrid.ColumnDefinitions.Add(new ColumnDefinition());
			// Rows are added one per call, so calls must run with nRow 0, 1, 2, 3 in turn.
			_AddRow(oGrid, 0, StrongTypedStringTable.CPopupMarkerDrag_LabelOffset, m_oLabelOffsetValue);
			_AddRow(oGrid, 1, StrongTypedStringTable.CPopupMarkerDrag_LabelElevation, m_oLabelElevationValue);
			_AddRow(oGrid, 2, StrongTypedStringTable.CPopupMarkerDrag_LabelSlopeLeft, m_oLabelSlopeLeftValue);
			_AddRow(oGrid, 3, StrongTypedStringTable.CPopupMarkerDrag_LabelSlopeRight, m_oLabelSlopeRightValue);
			Child = oGrid;
			BorderThickness = new Thickness(1);
			BorderBrush = System.Windows.Media.Brushes.Gray;
			Background = System.Windows.Media.Brushes.LightYellow;
		}

		/// <summary>
		/// Caption goes in column 0 and the value label in column 1 of the same row.
		/// </summary>
		private static void _AddRow(Grid oGrid, int nRow, string sCaption, Label oValue)
		{
			oGrid.RowDefinitions.Add(new RowDefinition());
			var oCaption = new Label { Content = sCaption };
			Grid.SetRow(oCaption, nRow);
			Grid.SetRow(oValue, nRow);
			Grid.SetColumn(oValue, 1);
			oGrid.Children.Add(oCaption);
			oGrid.Children.Add(oValue);
		}
	}
}
