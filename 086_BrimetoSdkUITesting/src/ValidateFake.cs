using System;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI.Testing
{
    /// <summary>
    /// Validation double. BaseOnValidated never invokes either action.
    /// </summary>
    public class ValidateFake : IValidate
    {
        public void BaseOnValidated()
        {
        }

        public Action OnValidatingAction { get; set; }
        public Action OnValidatedAction { get; set; }
    }
}
