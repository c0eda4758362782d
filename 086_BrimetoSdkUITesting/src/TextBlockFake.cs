/*
 * Plain property bag standing in for a text block in UI tests; each value is stored as set, and
 * nothing is raised on change.
 */
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI.Testing
{
    public class TextBlockFake : UIElementAdapterFake, ITextBlockAdapter, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IHaveFontStyle
    {
        public string Text { get; set; }

        public CuiTextWrapping TextWrapping { get; set; }

        public CuiHorizontalAlignment HorizontalAlignment { get; set; }

        public CuiVerticalAlignment VerticalAlignment { get; set; }

        public CuiFontStyle FontStyle { get; set; }

        public override string ToString()
        {
            // A null Text yields "TextBlock()", because string concatenation treats null as empty.
            return "TextBlock(" + Text + ")";
        }

    }
}
