/*
 * A button element adapter with a caption or content, a click action, a style, read-only IsDefault
 * and IsCancel flags, and ClickTheButton.
 */
using System;

namespace Brimeto.Sdk.UI
{
    public interface IButtonAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable
    {
        string Caption { get; set; }

        object Content { get; set; }

        Action OnClickAction { get; set; }

        bool IsDefault { get; }

        bool IsCancel { get; }

        void ClickTheButton();

        CuiButtonStyle Style { get; set; }
    }
}
