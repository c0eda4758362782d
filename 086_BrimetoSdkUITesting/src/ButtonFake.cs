/*
 * Button for tests. The constructor optionally wires a command so that IsEnabled follows its
 * CanExecute, and ClickTheButton fails the test on a disabled button before running the click
 * action.
 */
using System;
using System.Windows.Input;
using NUnit.Framework;
using Brimeto.Sdk.UI.Testing.API;

namespace Brimeto.Sdk.UI.Testing
{
  public class ButtonFake : FocusableUIElementAdapterFake, IButtonAdapter
  {
    public ButtonFake(UiElementFocusManager focusManager, string caption, ICommand onClickAction, 
      bool isDefaultButton = false, bool isCancelButton = false) : base (focusManager)
    {
      Caption = caption;
      IsDefault = isDefaultButton;
      IsCancel = isCancelButton;
      // With no command, OnClickAction stays null and IsEnabled is left as the base class set it.
      if (onClickAction == null)
        return;
      OnClickAction = () => onClickAction.Execute(null);
      onClickAction.CanExecuteChanged += (sender, args) =>
        IsEnabled = onClickAction.CanExecute(null);
      // Sets the starting state, since the handler above runs only on later CanExecuteChanged
      // events.
      IsEnabled = onClickAction.CanExecute(null);
    }

    public void ClickTheButton()
    {
      Assert.IsTrue(IsEnabled, "Cannot click a disabled button");
      OnClickAction?.Invoke();
    }

    public CuiButtonStyle Style { get; set; }
    public string Caption { get; set; }
    public object Content { get; set; }
    public Action OnClickAction { get; set; }

    /// <summary>
    /// Return true if this is the default button.
    /// </summary>
    public bool IsDefault { get; }

    /// <summary>
    /// Return true if this is the cancel button
    /// </summary>
    public bool IsCancel { get; }
  }
}
