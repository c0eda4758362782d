/*
 * Base for focusable fakes that registers each instance with a shared focus manager and delegates
 * focusing to it.
 */
using System;

namespace Brimeto.Sdk.UI.Testing
{
    public class FocusableUIElementAdapterFake : UIElementAdapterFake, IFocusable
    {
        private readonly UiElementFocusManager _focusManager;
        public FocusableUIElementAdapterFake(UiElementFocusManager focusManager)
        {
            _focusManager = focusManager;
            // Registration happens in the constructor, so every subclass instance is tracked as
            // soon as it is created.
            focusManager.FocusableUiElements.Add(this);
        }
        public bool Focus()
        {
            return _focusManager.Focus(this);
        }
        /// <summary>
        /// True only while the manager reports this exact instance as focused.
        /// </summary>
        public bool Focused => _focusManager.FocusedUiElement == this;
        public Action OnGotFocusAction { get; set; }
        public Action OnLostFocusAction { get; set; }
    }
}
