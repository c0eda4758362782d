// The draggable marker of one digitized point, a round thumb with a stroke, a fill and an optional label, knowing the
// point it stands for (CLineLayer, CImageViewExtract and CPopupMarkerDrag use it).
namespace Brimeto.Vis.UI.PdfCommands
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Media;
	using System.Windows.Shapes;

	public class CMarker : Thumb
	{
		protected Ellipse m_oEllipse = new Ellipse();
		protected TextBlock m_oLabel = new TextBlock();
		public Guid m_nPointID;

		public CMarker()
		{
			Fill = Brushes.Transparent;
			var oFactory = new FrameworkElementFactory(typeof(Grid));
			Template = new ControlTemplate(typeof(Thumb)) { VisualTree = oFactory };
			Loaded += (s, e) =>
			{
				if (VisualTreeHelper.GetChildrenCount(this) > 0 && VisualTreeHelper.GetChild(this, 0) is Grid oGrid && oGrid.Children.Count == 0)
				{
					oGrid.Children.Add(m_oEllipse);
					oGrid.Children.Add(m_oLabel);
				}
			};
		}

		public Brush Stroke
		{
			get { return m_oEllipse.Stroke; }
			set { m_oEllipse.Stroke = value; }
		}

		public Brush Fill
		{
			get { return m_oEllipse.Fill; }
			set { m_oEllipse.Fill = value; }
		}

		public double StrokeThickness
		{
			get { return m_oEllipse.StrokeThickness; }
			set { m_oEllipse.StrokeThickness = value; }
		}

		public string Label
		{
			get { return m_oLabel.Text; }
			set { m_oLabel.Text = value; }
		}
	}
}
