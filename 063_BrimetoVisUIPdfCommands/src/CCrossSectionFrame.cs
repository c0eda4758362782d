// The frame drawn around one cross section on a sheet (the image views, the extraction page and the thumbnail use it).
// It holds the cross section's data, lies at the data's canvas rectangle, writes the grid values (elevations left and
// right, offsets top and bottom) on its sides, marks the zero offset and follows the view's zoom.
namespace Brimeto.Vis.UI.PdfCommands
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Shapes;

	public class CCrossSectionFrame : Canvas
	{
		public static readonly DependencyProperty ZoomProperty = DependencyProperty.Register("Zoom", typeof(double), typeof(CCrossSectionFrame),
			new UIPropertyMetadata(1.0, _OnZoomChanged));

		public CCrossSectionData m_oData;
		public Line m_oZeroMarker = new Line { Stroke = Brushes.Red, StrokeThickness = 1 };
		protected Rectangle m_oBorder = new Rectangle { Stroke = Brushes.Blue, StrokeThickness = 2 };
		protected CBorderFrameText m_oTextLeft = new CBorderFrameText(FRAMETEXTPOSITION.ELEV_LEFT);
		protected CBorderFrameText m_oTextRight = new CBorderFrameText(FRAMETEXTPOSITION.ELEV_RIGHT);
		protected CBorderFrameText m_oTextTop = new CBorderFrameText(FRAMETEXTPOSITION.OFFSET_ELEV_TOP);
		protected CBorderFrameText m_oTextBottom = new CBorderFrameText(FRAMETEXTPOSITION.OFFSET_ELEV_BOTTOM);
		private bool m_bIsSelected;

		public CCrossSectionFrame(CCrossSectionData oData)
		{
			m_oData = oData;
			Children.Add(m_oBorder);
			Children.Add(m_oZeroMarker);
			Children.Add(m_oTextLeft);
			Children.Add(m_oTextRight);
			Children.Add(m_oTextTop);
			Children.Add(m_oTextBottom);
		}

		public double Zoom
		{
			get { return (double)GetValue(ZoomProperty); }
			set { SetValue(ZoomProperty, value); }
		}

		public bool IsSelected
		{
			get { return m_bIsSelected; }
			set
			{
				m_bIsSelected = value;
				m_oBorder.Stroke = value ? Brushes.OrangeRed : Brushes.Blue;
			}
		}

		public Rect GetPosition() => new Rect(GetLeft(this), GetTop(this), Width, Height);

		public void SetPosition(Rect oRect)
		{
			SetLeft(this, oRect.Left);
			SetTop(this, oRect.Top);
			Width = oRect.Width;
			Height = oRect.Height;
			m_oData.m_oCanvasRect = oRect;
			_Layout();
		}

		public void SetValueLeft(string sValue, bool bIsAssumed) => _SetValue(m_oTextLeft, m_oData.m_nGridLeft, sValue, bIsAssumed);

		public void SetValueTop(string sValue, bool bIsAssumed) => _SetValue(m_oTextTop, m_oData.m_nGridTop, sValue, bIsAssumed);

		public void SetValueRight(string sValue, bool bIsAssumed) => _SetValue(m_oTextRight, m_oData.m_nGridRight, sValue, bIsAssumed);

		public void SetValueBottom(string sValue, bool bIsAssumed) => _SetValue(m_oTextBottom, m_oData.m_nGridBottom, sValue, bIsAssumed);

		/// <summary>The grid value written at a side.</summary>
		public CGridValue GetFrameText(FRAMETEXTPOSITION nPosition)
		{
			switch (nPosition)
			{
				case FRAMETEXTPOSITION.ELEV_LEFT: return m_oData.m_nGridLeft;
				case FRAMETEXTPOSITION.ELEV_RIGHT: return m_oData.m_nGridRight;
				case FRAMETEXTPOSITION.OFFSET_ELEV_TOP: return m_oData.m_nGridTop;
				default: return m_oData.m_nGridBottom;
			}
		}

		public void ShowLabels(bool bShow)
		{
			Visibility oVisibility = bShow ? Visibility.Visible : Visibility.Collapsed;
			m_oTextLeft.Visibility = oVisibility;
			m_oTextRight.Visibility = oVisibility;
			m_oTextTop.Visibility = oVisibility;
			m_oTextBottom.Visibility = oVisibility;
		}

		public void SetDashDotLineStyle()
		{
			m_oBorder.StrokeDashArray = new DoubleCollection { 4, 2, 1, 2 };
		}

		/// <summary>A tool tip listing the frame's station and grid values.</summary>
		public void InitializeToolTip()
		{
			ToolTip = string.Format("{0}\n{1} / {2}\n{3} / {4}", m_oData.m_nStation.GetValueAsString(),
				m_oData.m_nGridLeft.GetValueAsString(), m_oData.m_nGridRight.GetValueAsString(),
				m_oData.m_nGridTop.GetValueAsString(), m_oData.m_nGridBottom.GetValueAsString());
		}

		private void _SetValue(CBorderFrameText oText, CGridValue oValue, string sValue, bool bIsAssumed)
		{
			oValue.SetValue(sValue, bIsAssumed);
			oText.SetValue(sValue, bIsAssumed);
		}

		/// <summary>Lays the border, the zero marker (at the middle) and the side texts out on the frame's size, kept at screen size under the zoom.</summary>
		private void _Layout()
		{
			double nScale = Zoom > 0 ? 1.0 / Zoom : 1.0;
			m_oBorder.Width = Width;
			m_oBorder.Height = Height;
			m_oBorder.StrokeThickness = 2 * nScale;
			m_oZeroMarker.X1 = m_oZeroMarker.X2 = 0;
			m_oZeroMarker.Y1 = 0;
			m_oZeroMarker.Y2 = Height;
			m_oZeroMarker.StrokeThickness = nScale;
			SetLeft(m_oZeroMarker, Width / 2);
			foreach (CBorderFrameText oText in new[] { m_oTextLeft, m_oTextRight, m_oTextTop, m_oTextBottom })
			{
				oText.LayoutTransform = new ScaleTransform(nScale, nScale);
			}
			SetLeft(m_oTextLeft, 0);
			SetTop(m_oTextLeft, Height / 2);
			SetLeft(m_oTextRight, Width);
			SetTop(m_oTextRight, Height / 2);
			SetLeft(m_oTextTop, Width / 2);
			SetTop(m_oTextTop, 0);
			SetLeft(m_oTextBottom, Width / 2);
			SetTop(m_oTextBottom, Height);
		}

		private static void _OnZoomChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((CCrossSectionFrame)d)._Layout();
		}
	}
}
