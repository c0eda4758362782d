// Stand-in for Bentley.UI.Controls.Wpf.WpfUtilities of the design application's UI library (not available here):
// gives every child of a panel the same margin.
using System.Windows;
using System.Windows.Controls;

namespace Bentley.UI.Controls.Wpf
{
    public static class WpfUtilities
    {
        public static void ApplyUniformCellMargin(Panel panel, double margin)
        {
            foreach (UIElement child in panel.Children)
            {
                FrameworkElement element = child as FrameworkElement;
                if (null != element)
                    element.Margin = new Thickness(margin);
            }
        }
    }
}
