/*
 * Stands in for a text box in UI tests and joins the focus manager through its base class. Most
 * members are plain settable hooks that tests fill in and invoke directly. Only Text has
 * behaviour: it raises OnTextChangedAction when its value really changes.
 */
using System;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI.Testing
{
    public class TextBoxFake : FocusableUIElementAdapterFake, ITextBoxAdapter, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable
    {
        private string m_Text;

        public CuiFontStyle FontStyle { get; set; }

        public TextBoxFake(UiElementFocusManager manager) : base(manager)
        {
            // m_Text starts null, so this counts as a change, but OnTextChangedAction is still
            // unset at this point, so nothing fires.
            Text = string.Empty;
            TextBoxActions = new TextBoxActionsFake();
        }

        public void Clear()
        {
            // Goes through the Text setter, so clearing an already empty box raises no change
            // notification.
            Text = string.Empty;
        }

        public Func<bool> OnKeyUpAction { get; set; }

        public Func<CuiKey, bool> OnKeyDownFunc { get; set; }

        public Func<CuiKey, bool> OnKeyUpFunc { get; set; }

        public void SelectAll()
        {
        }

        public void SetBackColorToControlDefault()
        {
        }

        public IDoTextBoxActions TextBoxActions { get; }
        public bool ReadOnly { get; set; }

        public string Text
        {
            get => m_Text;
            set
            {
                // string.Equals is ordinal and treats two nulls as equal; setting "ab" twice fires
                // the callback once, while "ab" then "AB" fires it twice.
                if (string.Equals(m_Text, value))
                    return;
                m_Text = value;
                // Runs after the field update, so a callback that reads Text sees the new value.
                OnTextChangedAction?.Invoke();
            }
        }

        public Color BackColor { get; set; }

        public Action OnLeaveAction { get; set; }
        public Action OnEnterAction { get; set; }
        public Action OnTextChangedAction { get; set; }
        public Action OnKeyDownAction { get; set; }
        public Func<bool> OnDeleteKeyDownAction { get; set; }
        public Func<bool> OnTabKeyDownAction { get; set; }
        public Func<bool> OnSpaceBarPressed { get; set; }
        public Func<bool> OnPreviewEnterKeyPressed { get; set; }
        public Action OnPreviewCtrlPeriodPressed { get; set; }
        public Action OnCtrlShiftDownAction { get; set; }
        public Action OnCtrlUpArrowPressedAction { get; set; }
        public Action OnCtrlDownArrowPressedAction { get; set; }
        public Action OnEnterKeyPressedAction { get; set; }
        public Func<bool> OnUpArrowPressedAction { get; set; }
        public Func<bool> OnDownArrowPressedAction { get; set; }
        public Func<bool> OnDeleteKeyUpAction { get; set; }
        public Func<bool> OnTabKeyUpAction { get; set; }
        public Action EnterAction { get; set; }

        public override string ToString()
        {
            return "TextBox(" + Text + ")";
        }
    }
}
