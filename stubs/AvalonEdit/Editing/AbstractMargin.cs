// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Editing.AbstractMargin: a strip beside the text view.
using System.Windows;
using ICSharpCode.AvalonEdit.Rendering;

namespace ICSharpCode.AvalonEdit.Editing
{
    public abstract class AbstractMargin : FrameworkElement
    {
        public TextView TextView { get; set; }
    }
}
