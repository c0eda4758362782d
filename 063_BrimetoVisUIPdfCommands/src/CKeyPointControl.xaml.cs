/*
 * Code-behind for a marker drawn as two circles and a cross, sized by SetSize; stroke widths and
 * circle margins are divided by the zoom, so they shrink as zoom grows.
 */
using System.Windows.Controls;

namespace Brimeto.Vis.UI.PdfCommands
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class CKeyPointControl : UserControl
    {
        public CKeyPointControl()
        {
            InitializeComponent();
        }

        public virtual void SetSize(double nSize, double nZoom)
        {
            // A zoom of 2 gives 0.5, so a 0.7 stroke becomes 0.35; a zoom of zero gives infinity.
            double oUnityZoom = 1 / nZoom;

            m_oGrid.Width = nSize;
            m_oGrid.Height = nSize;

            // Shifting by half the size centres the grid on the canvas origin, e.g. size 20 puts
            // it at -10,-10.
            System.Windows.Controls.Canvas.SetLeft(m_oGrid, -nSize / 2);
            System.Windows.Controls.Canvas.SetTop(m_oGrid, -nSize / 2);

            // Circles
            m_oEllipse2.Margin = new System.Windows.Thickness(3 * oUnityZoom);
            m_oEllipse1.Margin = new System.Windows.Thickness(5 * oUnityZoom);

            m_oEllipse1.StrokeThickness = 0.7 * oUnityZoom;
            m_oEllipse2.StrokeThickness = 0.7 * oUnityZoom;

            // Cross
            m_oPath1.StrokeThickness = 0.7 * oUnityZoom;
            m_oPath2.StrokeThickness = 0.7 * oUnityZoom;
        }
    }
}
