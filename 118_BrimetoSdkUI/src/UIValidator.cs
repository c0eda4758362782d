/*
 * Holds the validating and validated callbacks as plain settable properties; this class never
 * invokes them, and BaseOnValidated does nothing.
 */
using System;

namespace Brimeto.Sdk.UI
{
  public class UIValidator : IValidate
  {
    public Action OnValidatingAction
    {
      get => _onValidatingAction;
      set => _onValidatingAction = value;
    }

    public Action OnValidatedAction
    {
      get => _onValidatedAction;
      set => _onValidatedAction = value;
    }

    public void BaseOnValidated()
    {
    }

    private Action _onValidatingAction;
    private Action _onValidatedAction;
  }
}
