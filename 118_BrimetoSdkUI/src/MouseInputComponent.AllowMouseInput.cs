using System;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
  // The rule MouseInputComponent's view handlers check before they act, which no file holds.
  public partial class MouseInputComponent
  {
    /// <summary>
    /// Mouse input from the view is taken unless the edit takes keyboard input only, the validation function
    /// refuses the view, or one of the registered predicates does (evaluation stops at the first false).
    /// </summary>
    private bool AllowMouseInput(IViewSupportsCursor view)
    {
      if (this.KeyboardOnlyInput)
      {
        return false;
      }
      Func<IViewSupportsCursor, bool> validate = this.ValidateMouseInputFunc;
      if (validate != null && !validate(view))
      {
        return false;
      }
      foreach (Func<IViewSupportsCursor, bool> func in AllowMouseInputFuncs)
      {
        if (!func(view))
        {
          return false;
        }
      }
      return true;
    }
  }
}
