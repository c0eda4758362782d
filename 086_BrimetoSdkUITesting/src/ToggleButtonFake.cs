using System;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI.Testing
{
    public class ToggleButtonFake : FocusableUIElementAdapterFake, IToggleButtonAdapter, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable, IHaveContent
    {
        public ToggleButtonFake(UiElementFocusManager focusManager) : base(focusManager)
        {
        }

        public IUIElementAdapter Content { get; set; }

        public IUIElementAdapter UpdateContent(Func<ICommandControlsService, IUIElementAdapter> contentFunc)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Setting IsChecked runs neither OnCheckedAction nor OnUnCheckedAction, so tests invoke
        /// those hooks themselves.
        /// </summary>
        public bool? IsChecked { get; set; }

        public bool IsThreeState { get; set; }

        public Action OnCheckedAction { get; set; }
        public Action OnUnCheckedAction { get; set; }
    }
}
