/*
 * Tracks which focusable element has focus and cycles focus through the registered elements in
 * list order.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Sdk.Interfaces.UserInterfaces.General;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Sdk.Interfaces.Geometry;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI.Testing
{
    public class UiElementFocusManager
    {
        public IFocusable FocusedUiElement { get; private set; }

        public IList<IFocusable> FocusableUiElements { get; } = new List<IFocusable>();

        public bool Focus(IFocusable focusableUiElement)
        {
            // Adapters that are hidden or disabled are refused; other IFocusable types and null
            // skip this check, and null simply clears focus.
            if (focusableUiElement is IUIElementAdapter adapter)
            {
                if (adapter.Visibility != CuiVisibility.Visible || !adapter.IsEnabled) return false;
            }

            var focusedUiElement = FocusedUiElement;
            // Focus is reassigned before the callbacks run, so the lost-focus, leave and got-focus
            // handlers all see the new element as focused.
            FocusedUiElement = focusableUiElement;

            focusedUiElement?.OnLostFocusAction?.Invoke();
            (focusedUiElement as ITextBoxAdapter)?.OnLeaveAction?.Invoke();

            focusableUiElement?.OnGotFocusAction?.Invoke();

            return true;
        }

        public void NextElement(IFocusable control)
        {
            var visibleAndEnabled = FocusableUiElements.OfType<IUIElementAdapter>().
                Where(x => x.Visibility == CuiVisibility.Visible && x.IsEnabled).Cast<IFocusable>().
                ToList();

            if (visibleAndEnabled.Count == 0) return;

            // A control not in the filtered list gives -1, so focus goes to the first element;
            // from the last element it wraps, e.g. with three elements, index 2 moves to 0.
            var index = visibleAndEnabled.IndexOf(control);
            if (visibleAndEnabled.Count > index + 1)
                visibleAndEnabled[index + 1].Focus();
            else
                visibleAndEnabled[0].Focus();

            if (FocusedUiElement is ITextBoxAdapter)
                (FocusedUiElement as ITextBoxAdapter).OnEnterAction?.Invoke();
        }
    }
}
