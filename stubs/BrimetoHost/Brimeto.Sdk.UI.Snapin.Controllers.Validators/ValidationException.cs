// Stand-in for Brimeto.Sdk.UI.Snapin.Controllers.Validators.ValidationException of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Sdk.UI.Snapin.Controllers.Validators
{
    /// <summary>A value a validator of a property refused; the message says why.</summary>
    public class ValidationException : Exception
    {
        public ValidationException(string message) : base(message) { }
    }
}
