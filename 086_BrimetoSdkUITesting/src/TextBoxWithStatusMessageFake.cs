/*
 * Text box fake that adds a settable status message; focus handling and change notification are
 * inherited unchanged from TextBoxFake.
 */
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI.Testing
{
    public class TextBoxWithStatusMessageFake : TextBoxFake, ITextBoxAdapterWithStatusMessage, ITextBoxAdapter, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable
    {
        public TextBoxWithStatusMessageFake(UiElementFocusManager manager) : base(manager)
        {
        }

        public string StatusMessage { get; set; }
    }
}
