/*
 * Check box whose three-state IsChecked runs the change callback only when the value actually
 * changes.
 */
using System;

namespace Brimeto.Sdk.UI.Testing
{
  public class CheckBoxFake : FocusableUIElementAdapterFake, ICheckBoxAdapter
  {
    private bool? m_IsChecked;
    private Action m_OnIsCheckedChangedAction;
    public  CheckBoxFake(UiElementFocusManager focusManager) : base(focusManager)
    {
    }
    public IUIElementAdapter Content { get; set; }

    public bool? IsChecked
    {
      get { return m_IsChecked; }
      set
      {
        // Setting the same value again, null included, returns here without running the callback a
        // second time.
        if (m_IsChecked == value)
          return;
        m_IsChecked = value;
        m_OnIsCheckedChangedAction?.Invoke();
      }
    }
    public Action OnIsCheckedChangedAction
    {
      get { return m_OnIsCheckedChangedAction; }
      set { m_OnIsCheckedChangedAction = value; }
    }
  }
}
