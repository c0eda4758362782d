/*
 * A check box adapter whose IsChecked is nullable, so it can also hold null as a third state, with
 * an action for changes.
 */
using System;

namespace Brimeto.Sdk.UI
{
    public interface ICheckBoxAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable
    {
        IUIElementAdapter Content
        {
            get;
        }
        Nullable<bool> IsChecked
        {
            get; set;
        }
        Action OnIsCheckedChangedAction
        {
            get; set;
        }
    }
}
