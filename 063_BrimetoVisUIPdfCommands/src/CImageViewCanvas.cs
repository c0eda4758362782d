/*
 * Declares a WPF Canvas subclass that adds no members of its own.
 */
namespace Brimeto.Vis.UI.PdfCommands
{
    public class CImageViewCanvas : System.Windows.Controls.Canvas
    {

    }
}
