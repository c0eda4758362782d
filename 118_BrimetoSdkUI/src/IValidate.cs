/*
 * Validation hooks: two settable actions and a base validated call.
 */
using System;

namespace Brimeto.Sdk.UI
{
    public interface IValidate
    {
      void BaseOnValidated();
      Action OnValidatingAction { get; set; }
        Action OnValidatedAction { get; set; }
    }
}
