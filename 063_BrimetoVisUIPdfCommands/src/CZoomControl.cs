// The zoom panel of the extraction page (CWpExtractLineData and its XAML use it), a zoom slider bound
// to the view's zoom and the buttons that zoom the sheet or the selected frame to fit.
namespace Brimeto.Vis.UI.PdfCommands
{
	using System.Windows;
	using System.Windows.Controls;

	public class CZoomControl : UserControl
	{
		/// <summary>
		/// Two-way by default, so a slider move writes back to whatever Zoom is bound to.
		/// </summary>
		public static readonly DependencyProperty ZoomProperty = DependencyProperty.Register("Zoom", typeof(double), typeof(CZoomControl),
			new FrameworkPropertyMetadata(1.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, _OnZoomChanged));

		public Button m_oButtonZoomToFit = new Button();
		public Button m_oButtonZoomFrameToFit = new Button();
		/// <summary>
		/// Slider range limits the zoom to 0.05 to 8; a bound Zoom outside it is clamped by the
		/// slider and written back.
		/// </summary>
		protected Slider m_oSlider = new Slider { Minimum = 0.05, Maximum = 8.0, Value = 1.0 };

		public CZoomControl()
		{
			m_oButtonZoomToFit.Content = StrongTypedStringTable.CZoomControl_ButtonZoomToFitTooltip;
			m_oButtonZoomToFit.ToolTip = StrongTypedStringTable.CZoomControl_ButtonZoomToFitTooltip;
			m_oButtonZoomFrameToFit.Content = StrongTypedStringTable.CZoomControl_ButtonZoomFrameToFitTooltip;
			m_oButtonZoomFrameToFit.ToolTip = StrongTypedStringTable.CZoomControl_ButtonZoomFrameToFitTooltip;
			m_oSlider.ValueChanged += (s, e) => Zoom = e.NewValue;

			StackPanel oButtons = new StackPanel { Orientation = Orientation.Horizontal };
			oButtons.Children.Add(m_oButtonZoomToFit);
			oButtons.Children.Add(m_oButtonZoomFrameToFit);
			StackPanel oPanel = new StackPanel();
			oPanel.Children.Add(m_oSlider);
			oPanel.Children.Add(oButtons);
			Content = oPanel;
		}

		public double Zoom
		{
			get { return (double)GetValue(ZoomProperty); }
			set { SetValue(ZoomProperty, value); }
		}

		private static void _OnZoomChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			CZoomControl oControl = (CZoomControl)d;
			// Skipping an equal value ends the loop between the slider's ValueChanged and this
			// callback.
			if (oControl.m_oSlider.Value != (double)e.NewValue)
			{
				oControl.m_oSlider.Value = (double)e.NewValue;
			}
		}
	}
}
